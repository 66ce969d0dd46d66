/*
 * Checks the scene merger end to end. MeshObject builds unit quads, each with its own material and
 * texture, under a "Scene" object, and StartMerger puts a SceneMergeManager with a square atlas
 * size on a root above it. PrePass packs the textures into the merger's quad tree, and running
 * frames lets the manager replace the scene with merged batch meshes. Placed flattens the packed
 * tree so the tests can check slot bounds and overlaps, and the merged meshes are then compared
 * against the source vertices, UVs and indices.
 */
using System.Collections.Generic;
using System.Linq;
using SceneMerger;
using UnityEngine;
using Xunit;

public class SceneMergeTests
{
    static GameObject MeshObject(Transform parent, string name, Vector3 position, Texture2D texture, Vector2[] uv)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = position;
        Mesh mesh = new Mesh();
        // A unit quad in the XZ plane: four vertices, two triangles facing up, normals up and
        // all-zero tangents, with whatever UVs the caller passes.
        mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1) };
        mesh.normals = new[] { Vector3.up, Vector3.up, Vector3.up, Vector3.up };
        mesh.tangents = new Vector4[4];
        mesh.uv = uv;
        mesh.triangles = new[] { 0, 2, 1, 1, 2, 3 };
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        Material mat = new Material(Shader.Find("Mobile/Diffuse"));
        mat.name = name + "_mat";
        mat.mainTexture = texture;
        go.AddComponent<MeshRenderer>().sharedMaterial = mat;
        return go;
    }

    /// <summary>A merge manager of an atlas of size x size with an empty "Scene" below it.</summary>
    static SceneMergeManager StartMerger(int size, out Transform scene)
    {
        PlayerLoop.Reset();
        GameObject root = new GameObject("root");
        SceneMergeManager manager = root.AddComponent<SceneMergeManager>();
        manager.textureWidth = size;
        manager.textureHeight = size;
        scene = new GameObject("Scene").transform;
        scene.SetParent(root.transform, false);
        return manager;
    }

    static List<TreeNode> Placed(TreeNode node)
    {
        List<TreeNode> all = new List<TreeNode>();
        // The walk descends only through nodes that hold a texture, so a missing child or an empty
        // branch ends the recursion. Both tests use the types' conversion to bool.
        if (node && node.textureArea)
        {
            all.Add(node);
            foreach (TreeNode child in new[] { node.node1, node.node2, node.node3, node.node4 })
                all.AddRange(Placed(child));
        }
        return all;
    }

    [Fact]
    public void MergesSceneIntoAtlasBatches()
    {
        Transform scene;
        SceneMergeManager manager = StartMerger(256, out scene);
        GameObject root = manager.gameObject;
        Vector2[] full = { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        Vector2[] half = { new Vector2(0, 0), new Vector2(0.5f, 0), new Vector2(0, 1), new Vector2(0.5f, 1) };
        // The three textures total 128×64 + 64×64 + 128×128 = 28672 pixels, well under the 65536
        // of a 256 atlas.
        Texture2D[] textures = { new Texture2D(128, 64), new Texture2D(64, 64), new Texture2D(128, 128) };
        MeshObject(scene, "a", new Vector3(2, 0, 3), textures[0], full);
        MeshObject(scene, "b", new Vector3(-4, 1, 0), textures[1], full);
        MeshObject(scene, "c", new Vector3(10, 0, 10), textures[2], half);

        manager.PrePass();
        List<TreeNode> placed = Placed(manager.textureMerger.mergeRoot);
        Assert.Equal(3, placed.Count);
        for (int i = 0; i < placed.Count; i++)
        {
            Rect r = placed[i].rect;
            // Every slot must lie inside the 256 by 256 atlas and overlap no other slot.
            Assert.True(r.xMin >= 0 && r.yMin >= 0 && r.xMax <= 256 && r.yMax <= 256);
            for (int j = i + 1; j < placed.Count; j++)
                Assert.False(r.Overlaps(placed[j].rect));
        }

        PlayerLoop.RunFrames(200, 0.02f);

        // After 200 frames of 0.02 s, 4 s in all, the source Scene object is gone and exactly one
        // batch mesh remains under the root.
        Assert.Null(root.transform.Find("Scene"));
        MeshFilter[] batches = root.GetComponentsInChildren<MeshFilter>();
        MeshFilter batch = Assert.Single(batches);
        Assert.Equal("batch_Mobile/Diffuse_-1", batch.name);
        Vector3[] vertices = batch.sharedMesh.vertices;
        // Three quads of four vertices give 12, in world space: b's first corner stays at
        // (-4,1,0), and c's far corner is its position (10,0,10) plus (1,0,1).
        Assert.Equal(12, vertices.Length);
        Assert.Contains(new Vector3(-4, 1, 0), vertices);
        Assert.Contains(new Vector3(11, 0, 11), vertices);
        Assert.Equal(manager.textureMerged, batch.GetComponent<MeshRenderer>().sharedMaterial.mainTexture);

        // Each object's four UVs span exactly the atlas slot packed for its texture (c's is rotated).
        Vector2[] uvs = batch.sharedMesh.uv;
        for (int k = 0; k < 3; k++)
        {
            TreeNode node = placed.Single(n => n.textureArea.texture == textures[k]);
            Vector2 min = uvs.Skip(4 * k).Take(4).Aggregate(Vector2.Min);
            Vector2 max = uvs.Skip(4 * k).Take(4).Aggregate(Vector2.Max);
            // Slot corners are divided by the atlas size 256, so a 128-wide slot at x 0 maps to u
            // 0 to 0.5. c's source UVs cover only half its texture, yet its merged UVs still span
            // its whole slot.
            Assert.Equal(node.rect.min / 256f, min);
            Assert.Equal(node.rect.max / 256f, max);
        }
        int[] tris = batch.sharedMesh.GetIndices(0);
        // Two triangles per quad make 18 indices, all pointing into the 12 merged vertices.
        Assert.Equal(18, tris.Length);
        Assert.All(tris, t => Assert.InRange(t, 0, 11));
    }

    [Fact]
    public void AMeshOfTwoMaterialsMergesEachVertexOnceKeepingItsTangentsHandedness()
    {
        Transform scene;
        SceneMergeManager manager = StartMerger(256, out scene);
        Vector2[] corners = { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1) };
        GameObject go = MeshObject(scene, "two", Vector3.zero, new Texture2D(64, 64), corners);
        Mesh mesh = go.GetComponent<MeshFilter>().sharedMesh;
        // The quad becomes two separate triangles, vertices 0 to 2 and 3 to 5, with all six
        // tangents' w set to -1 so the handedness can be checked after the merge.
        mesh.vertices = mesh.vertices.Take(3).Concat(new[] { new Vector3(5, 0, 0), new Vector3(6, 0, 0), new Vector3(5, 0, 1) }).ToArray();
        mesh.normals = Enumerable.Repeat(Vector3.up, 6).ToArray();
        mesh.tangents = Enumerable.Repeat(new Vector4(1, 0, 0, -1), 6).ToArray();
        mesh.uv = corners.Concat(corners).ToArray();
        mesh.SetTriangles(new[] { 0, 2, 1 }, 0);
        mesh.SetTriangles(new[] { 3, 5, 4 }, 1);
        Material second = new Material(Shader.Find("Mobile/Diffuse"));
        second.mainTexture = new Texture2D(32, 32);
        // The second material has its own 32×32 texture, so the two submeshes come from different
        // textures, yet both end up in the one batch.
        go.GetComponent<MeshRenderer>().sharedMaterials = new[] { go.GetComponent<MeshRenderer>().sharedMaterial, second };

        manager.PrePass();
        PlayerLoop.RunFrames(200, 0.02f);

        Mesh merged = Assert.Single(manager.GetComponentsInChildren<MeshFilter>()).sharedMesh;
        Assert.Equal(mesh.vertices, merged.vertices);
        // The indices are the two submeshes' in their order, unchanged, which holds only because
        // no vertex was duplicated, as the equal vertex list shows.
        Assert.Equal(new[] { 0, 2, 1, 3, 5, 4 }, merged.GetIndices(0));
        Assert.All(merged.tangents, t => Assert.Equal(-1f, t.w));
    }

    [Fact]
    public void PrePassLeavesNoAtlasWhenTheTexturesDoNotFit()
    {
        Transform scene;
        // The 64×64 texture alone fills the whole 64 atlas, so the 32×32 one cannot be placed and
        // the tree root is left null.
        SceneMergeManager manager = StartMerger(64, out scene);
        Vector2[] full = { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        MeshObject(scene, "a", Vector3.zero, new Texture2D(64, 64), full);
        MeshObject(scene, "b", Vector3.one, new Texture2D(32, 32), full);

        manager.PrePass();
        Assert.Null(manager.textureMerger.mergeRoot);
    }
}
