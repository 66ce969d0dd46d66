// Stand-in for Unity's UnityEngine.Mesh (the engine is not on this machine): vertex attribute arrays, skin
// weights and bind poses, and submesh index lists, with bounds computed from the vertices. Getters return
// copies, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology
    {
        Triangles = 0
    }

    public struct BoneWeight
    {
        public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
        public float weight0;
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector2[] m_UV = new Vector2[0];
        Vector2[] m_UV2 = new Vector2[0];
        Color[] m_Colors = new Color[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];
        List<int[]> m_SubMeshes = new List<int[]> { new int[0] };
        Bounds m_Bounds;

        /// <summary>
        /// Always true here. In Unity it is false for meshes imported without Read/Write enabled.
        /// </summary>
        public bool isReadable { get; } = true;

        public int vertexCount
        {
            get { return m_Vertices.Length; }
        }

        public Bounds bounds
        {
            get { return m_Bounds; }
            set { m_Bounds = value; }
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set
            {
                m_Vertices = (Vector3[])value.Clone();
                RecalculateBounds();
            }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])m_Normals.Clone(); }
            set { m_Normals = (Vector3[])value.Clone(); }
        }

        public Vector4[] tangents
        {
            get { return (Vector4[])m_Tangents.Clone(); }
            set { m_Tangents = (Vector4[])value.Clone(); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_UV.Clone(); }
            set { m_UV = (Vector2[])value.Clone(); }
        }

        public Vector2[] uv2
        {
            get { return (Vector2[])m_UV2.Clone(); }
        }

        public Color[] colors
        {
            get { return (Color[])m_Colors.Clone(); }
        }

        public BoneWeight[] boneWeights
        {
            get { return (BoneWeight[])m_BoneWeights.Clone(); }
            set { m_BoneWeights = (BoneWeight[])value.Clone(); }
        }

        public Matrix4x4[] bindposes
        {
            get { return (Matrix4x4[])m_Bindposes.Clone(); }
            set { m_Bindposes = (Matrix4x4[])value.Clone(); }
        }

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count < value)
                    m_SubMeshes.Add(new int[0]);
                if (m_SubMeshes.Count > value)
                    m_SubMeshes.RemoveRange(value, m_SubMeshes.Count - value);
            }
        }

        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] s in m_SubMeshes)
                    all.AddRange(s);
                return all.ToArray();
            }
            set
            {
                m_SubMeshes = new List<int[]> { (int[])value.Clone() };
            }
        }

        public int[] GetIndices(int submesh)
        {
            return (int[])m_SubMeshes[submesh].Clone();
        }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh)
        {
            // Unity logs an error when the submesh index is at or past subMeshCount, or when
            // indices point past the vertex count. This stub instead grows the submesh list and
            // stores any indices it is given.
            if (submesh >= m_SubMeshes.Count)
                subMeshCount = submesh + 1;
            m_SubMeshes[submesh] = (int[])indices.Clone();
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            // Bounds are not recalculated here. Unity's two-argument SetTriangles does recalculate
            // them, because its calculateBounds parameter defaults to true.
            SetIndices(triangles, MeshTopology.Triangles, submesh);
        }

        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds)
        {
            SetTriangles(triangles, submesh);
            if (calculateBounds)
                RecalculateBounds();
        }

        public void SetTriangles(List<int> triangles, int submesh)
        {
            SetIndices(triangles.ToArray(), MeshTopology.Triangles, submesh);
        }

        public void SetVertices(List<Vector3> inVertices)
        {
            vertices = inVertices.ToArray();
        }

        public void SetNormals(List<Vector3> inNormals)
        {
            m_Normals = inNormals.ToArray();
        }

        public void SetTangents(List<Vector4> inTangents)
        {
            m_Tangents = inTangents.ToArray();
        }

        public void SetColors(List<Color> inColors)
        {
            m_Colors = inColors.ToArray();
        }

        public void SetUVs(int channel, List<Vector2> uvs)
        {
            // Channels other than 0 and 1 are silently dropped, while Unity accepts UV channels 0
            // to 7.
            if (channel == 0)
                m_UV = uvs.ToArray();
            else if (channel == 1)
                m_UV2 = uvs.ToArray();
        }

        /// <summary>
        /// Appends every vertex of each instance's mesh (positions and normals moved by its matrix when
        /// useMatrices) and the indices of its submesh, into one submesh or one submesh per instance.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // Only positions, normals and the first UV set are combined. Unity's CombineMeshes
            // also carries tangents, colors, the other UV sets and bone weights.
            List<Vector3> vertices = new List<Vector3>();
            List<Vector3> normals = new List<Vector3>();
            List<Vector2> uv = new List<Vector2>();
            List<int[]> subMeshes = new List<int[]>();
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                Matrix4x4 matrix = useMatrices ? ci.transform : Matrix4x4.identity;
                int offset = vertices.Count;
                foreach (Vector3 v in m.m_Vertices)
                    vertices.Add(matrix.MultiplyPoint3x4(v));
                foreach (Vector3 n in m.m_Normals)
                    normals.Add(matrix.MultiplyVector(n).normalized);
                uv.AddRange(m.m_UV);
                subMeshes.Add(Array.ConvertAll(m.m_SubMeshes[ci.subMeshIndex], i => i + offset));
            }
            Clear();
            m_Vertices = vertices.ToArray();
            m_Normals = normals.Count == m_Vertices.Length ? normals.ToArray() : new Vector3[0];
            m_UV = uv.Count == m_Vertices.Length ? uv.ToArray() : new Vector2[0];
            if (mergeSubMeshes)
            {
                List<int> all = new List<int>();
                subMeshes.ForEach(all.AddRange);
                subMeshes = new List<int[]> { all.ToArray() };
            }
            m_SubMeshes = subMeshes.Count > 0 ? subMeshes : new List<int[]> { new int[0] };
            RecalculateBounds();
        }

        public void Clear()
        {
            m_Vertices = new Vector3[0];
            m_Normals = new Vector3[0];
            m_Tangents = new Vector4[0];
            m_UV = new Vector2[0];
            m_UV2 = new Vector2[0];
            m_Colors = new Color[0];
            m_SubMeshes = new List<int[]> { new int[0] };
            m_Bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                m_Bounds = new Bounds();
                return;
            }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (Vector3 v in m_Vertices)
            {
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }
            m_Bounds = new Bounds((min + max) * 0.5f, max - min);
        }
    }
}
