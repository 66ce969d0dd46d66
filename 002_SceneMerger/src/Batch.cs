/*
 * Turns the submeshes grouped in this batch into one new mesh object. MergeSubMesh appends each
 * same-mesh group's transformed vertex data and remapped indices to the caller's MergeData. Merge
 * then builds the mesh, renderer and child object from that buffer, so the buffer must start
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace SceneMerger
{
	[System.Serializable]
	public class Batch : ScriptableObject
	{
		public List<SubMeshList> meshList = new List<SubMeshList>();
		public Material material;
		public int lightmapIndex;

		public SubMeshList FindMesh(Mesh mesh)
		{
			return meshList.Find(temp => temp[0].mesh == mesh);
		}

		public IEnumerator Merge(Texture texture, GameObject destNode, MergeData mergeData)
		{
			foreach (var meshInfo in meshList)
			{
				yield return MergeSubMesh(meshInfo[0].mesh, meshInfo, mergeData);
			}

			if (mergeData != null)
			{
				GameObject node = new GameObject("batch_" + name);

				Mesh mesh = new Mesh();

				mesh.SetVertices(mergeData.vertexs);
				mesh.SetNormals(mergeData.normals);
				mesh.SetUVs(0, mergeData.uv);
				mesh.SetUVs(1, mergeData.uv2);
				mesh.SetTangents(mergeData.tangents);
				mesh.SetTriangles(mergeData.indices, 0);
				mesh.SetColors(mergeData.colors);
				node.AddComponent<MeshFilter>().mesh = mesh;

				MeshRenderer render = (MeshRenderer)node.AddComponent<MeshRenderer>();
				render.sharedMaterial = material;
				// Writes the atlas into the shared material, which affects every renderer that
				// uses it.
				render.sharedMaterial.mainTexture = texture;
				render.lightmapIndex = lightmapIndex;
				// Identity, because each vertex's uv2 already carries its own submesh's lightmap
				// scale and offset.
				render.lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);

				node.transform.SetParent(destNode.transform);
			}

			yield return null;
		}

		/// <summary>
		/// Scratch table indexed by source vertex index and shared by all batches; source meshes
		/// must have fewer than 65535 vertices.
		/// </summary>
		private static int[] vertexIndexMap = new int[65535];
		private static List<int> newIndex = new List<int>(65535);
		private IEnumerator MergeSubMesh(Mesh mesh, SubMeshList meshList, MergeData mergeData)
		{
			for (int vertexIndex = 0, max = mesh.vertexCount; vertexIndex < max; vertexIndex++)
			{
				vertexIndexMap[vertexIndex] = 0;
			}

			for (int i = 0; i < meshList.Count; i++)
			{
				SubMesh subMesh = meshList[i];
				// Offset for this submesh's indices, since its vertices go after those already in
				// the buffer.
				int addIndex = mergeData.vertexs.Count;

				for (int j = 0, max = subMesh.indices.Length; j < max; j++)
				{
					int index = subMesh.indices[j];
					// Storing index + 1 keeps vertex 0 distinct from an unused slot, which holds
					// 0.
					vertexIndexMap[index] = index + 1;
				}

				newIndex.Clear();
				for (int vertexIndex = 0, max = mesh.vertexCount; vertexIndex < max; vertexIndex++)
				{
					int index = vertexIndexMap[vertexIndex];
					if (index != 0)
					{
						newIndex.Add(index - 1);
					}
				}

				newIndex.Sort();

				TextureArea textureArea = subMesh.textureArea;
				Vector4 lightmapScaleOffset = subMesh.lightmapScaleOffset;
				for (int vertexIndex = 0, max = newIndex.Count; vertexIndex < max; vertexIndex++)
				{
					int index = newIndex[vertexIndex];
					mergeData.vertexs.Add(subMesh.localToWorld.MultiplyPoint(mesh.vertices[index]));
					mergeData.normals.Add(subMesh.localToWorld.MultiplyVector(mesh.normals[index]));
					Vector4 tangent = mesh.tangents[index];
					Vector4 mergedTangent = (Vector4)subMesh.localToWorld.MultiplyVector(tangent);
					mergedTangent.w = tangent.w;
					mergeData.tangents.Add(mergedTangent);

					Vector2 uv = mesh.uv[index];
					// Colored meshes get a _c suffix in their batch name, so a batch never mixes
					// colored and uncolored meshes and the colors stay aligned with the vertices.
					if (mesh.colors.Length != 0)
					{
						mergeData.colors.Add(mesh.colors[index]);
					}

					uv = textureArea.textureTrans.MultiplyPoint(uv);
					mergeData.uv.Add(uv);

					if (mesh.uv2.Length != 0)
					{
						Vector2 uv2 = mesh.uv2[index];
						// For example, scale (0.5, 0.5) with offset (0.25, 0) turns uv2 (1, 1)
						// into (0.75, 0.5).
						uv2.x *= lightmapScaleOffset.x;
						uv2.y *= lightmapScaleOffset.y;
						uv2.x += lightmapScaleOffset.z;
						uv2.y += lightmapScaleOffset.w;
						mergeData.uv2.Add(uv2);
					}
				}

				// Map each used old index to its place in newIndex: used vertices 2, 5 and 9
				// become 0, 1 and 2.
				vertexIndexMap[newIndex[0]] = 0;
				newIndex[0] = 0;
				for (int j = 1; j < newIndex.Count; j++)
				{
					vertexIndexMap[newIndex[j]] = newIndex[j - 1] + 1;
					newIndex[j] = newIndex[j - 1] + 1;
				}

				for (int j = 0, max = subMesh.indices.Length; j < max; j++)
				{
					mergeData.indices.Add((vertexIndexMap[subMesh.indices[j]]) + addIndex);
				}

				// Zero only the touched entries, leaving a clean table for the next submesh.
				for (int j = 0, max = subMesh.indices.Length; j < max; j++)
				{
					vertexIndexMap[subMesh.indices[j]] = 0;
				}

				yield return new WaitForSeconds(0.01f);
			}

			yield return null;
		}
	}
}
