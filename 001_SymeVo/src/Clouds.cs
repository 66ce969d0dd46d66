/*
 * Draws clouds as textured quads in one mesh and moves them in circles around the world origin
 * through a per-material "_Offsets" vector array. Start uses the main camera's far clip plane as
 * the circle radius if there is a main camera, and it adds any missing MeshRenderer and
 * MeshFilter. It then runs InitBatch, which splits the clouds into 240-sized batches with one
 * material each, and InitMesh, which builds one quad per cloud with one submesh per batch and
 * seeds each cloud's orbit. Update advances every cloud's angle, writes its x/z on the circle and
 * its height, and uploads each batch's positions along with "_Radius".
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class Clouds : MonoBehaviour
{
    public Texture2D cloudTexture;
    public Vector2 sliceSize;
    public Vector2 scaleRange;

    public int cloudNum = 10;
    /// <summary>
    /// Global orbit speed multiplier, where negative values turn the clouds the other way.
    /// </summary>
    [Range(-1f, 1f)] public float speed = 1f;
    public float height = 0.8f;
    /// <summary>
    /// Upper limit of each cloud's orbit radius, replaced in Start by the main camera's far clip
    /// distance when there is one.
    /// </summary>
    public float radius = 1100;
    

    private const int maxConstRegister = 240; //240
    private List<Batch> batches = new List<Batch>();
    private MeshRenderer meshRender;
    private Mesh bubbleMesh;
    private MeshFilter meshFilter;


    public Shader cloudShader;
    private int offsetsPropertyID =0;

    /// <summary>
    /// Parallel per-cloud arrays for one batch, with index j matching quad j of that batch's
    /// submesh.
    /// </summary>
    private class Batch
    {
        public float[] radius;
        public float[] height;
        public float[] radian;
        public float[] speed;
        public Vector4[] position;
    }

    void Start()
    {
        // Clouds can then orbit as far out as the camera can see.
        if (Camera.main != null) radius = Camera.main.farClipPlane;
        offsetsPropertyID = Shader.PropertyToID("_Offsets");
        meshRender = GetComponent<MeshRenderer>();
        if (meshRender == null)
        {
            meshRender = gameObject.AddComponent<MeshRenderer>();
        }

        meshFilter = GetComponent<MeshFilter>();
        if (meshFilter == null)
        {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }

        InitBatch();
        InitMesh();
    }

    private void InitBatch()
    {
        // Batch count, for example cloudNum 500 gives 500 / 240 + 1 = 3 batches of 240, 240 and
        // 20.
        int num = cloudNum / maxConstRegister + 1;
        int total = cloudNum;
        Material[] materials = new Material[num];
        for (int i = 0; i < num; i++)
        {
            // Each batch has its own material and receives its own "_Offsets" array in Update.
            Material material = materials[i] = new Material(cloudShader);
            material.SetFloat("_Radius", radius);
            material.shader = cloudShader;
            material.mainTexture = cloudTexture;
            Batch batch = new Batch();
            int constlength = Mathf.Min(maxConstRegister, total);
            batch.position = new Vector4[constlength];
            batch.radius = new float[constlength];
            batch.radian = new float[constlength];
            batch.height = new float[constlength];
            batch.speed = new float[constlength];
            total -= constlength;
            batches.Add(batch);
        }
        meshRender.materials = materials;
    }

    private void InitMesh()
    {
        bubbleMesh = new Mesh();
        // Four vertices per cloud, and unlike the snow the random size is baked into the vertices.
        Vector3[] ps = new Vector3[4 * cloudNum];
        Vector3[] coords = new Vector3[4 * cloudNum];
        int xCount = (int)sliceSize.x;
        int yCount = (int)sliceSize.y;
        int x, y;
        float xLength = 1f / sliceSize.x;
        float yLength = 1f / sliceSize.y;
        for (int i = 0; i < cloudNum; i++)
        {
            // Width and height are drawn separately, so clouds vary in aspect, and this local
            // height hides the field only inside this loop.
            float width = Random.Range(scaleRange.x, scaleRange.y);
            float height = Random.Range(scaleRange.x, scaleRange.y);
            int num = i * 4;
            ps[num] = new Vector3(-0.5f * width, -0.5f * height, 0);
            num += 1;
            ps[num] = new Vector3(0.5f * width, -0.5f * height, 0);
            num += 1;
            ps[num] = new Vector3(-0.5f * width, 0.5f * height, 0);
            num += 1;
            ps[num] = new Vector3(0.5f * width, 0.5f * height, 0);
            y = i / xCount;
            x = i % xCount;
            // Normals hold the atlas cell's UV corners in x and y and the quad index plus 0.1 in
            // z.
            coords[i * 4] = new Vector3(x * xLength, y * yLength, i + 0.1f);
            coords[i * 4 + 1] = new Vector3((x + 1) * xLength, y * yLength, i + 0.1f);
            coords[i * 4 + 2] = new Vector3(x * xLength, (y + 1) * yLength, i + 0.1f);
            coords[i * 4 + 3] = new Vector3((x + 1) * xLength, (y + 1) * yLength, i + 0.1f);
        }

        bubbleMesh.vertices = ps;
        bubbleMesh.normals = coords;
        bubbleMesh.subMeshCount = batches.Count;
        // Set by hand, because the true positions come from the shader offsets and not from the
        // vertices.
        bubbleMesh.bounds = new Bounds(Vector3.zero, new Vector3(1000, 1000, 1000));
        int index = 0;
        for (int i = 0; i < batches.Count; i++)
        {
            Batch batch = batches[i];
            int length = batch.radius.Length;
            int[] triangles = new int[length * 6];
            for (int j = 0; j < length; j++)
            {
                int vIndex = j * 4;
                triangles[j * 6] = vIndex;
                triangles[j * 6 + 1] = vIndex + 1;
                triangles[j * 6 + 2] = vIndex + 2;
                triangles[j * 6 + 3] = vIndex + 1;
                triangles[j * 6 + 4] = vIndex + 3;
                triangles[j * 6 + 5] = vIndex + 2;
                // The orbit radius is uniform in [0, radius], the height is the field height times
                // 1 to 1.5, and the start angle can be anywhere on the circle.
                batch.radius[j] = Random.Range(0, radius);

                batch.height[j] = height * Random.Range(1f, 1.5f);
                batch.radian[j] = Random.Range(0, 2 * Mathf.PI);
                batch.speed[j] = Random.Range(1, 1.5f);

                index += 1;
            }

            // Indices restart at 0 in each submesh, and false keeps the manual bounds.
            bubbleMesh.SetTriangles(triangles, i, false);
        }

        meshFilter.mesh = bubbleMesh;
    }

    void Update()
    {
        if (Camera.main == null || !Camera.main.isActiveAndEnabled)
        {
            return;
        }

        for (int i = 0; i < batches.Count; i++)
        {
            Batch batch = batches[i];
            Material material = meshRender.materials[i];
            for (int j = 0; j < batch.radius.Length; j++)
            {
                // Angular step per frame is cloud speed × global speed × dt × 0.5, for example 1.2
                // × 1 × 0.02 × 0.5 = 0.012 radians.
                batch.radian[j] += batch.speed[j] * speed * Time.deltaTime * 0.5f * (1);
                // The angle is converted to a point on the cloud's circle in the XZ plane, and w
                // stays 0.
                batch.position[j].x = batch.radius[j] * Mathf.Cos(batch.radian[j]);
                batch.position[j].z = batch.radius[j] * Mathf.Sin(batch.radian[j]);
                batch.position[j].y = batch.height[j];
            }

            // Positions and the current radius are pushed to the material every frame.
            material.SetVectorArray(offsetsPropertyID, batch.position);
            material.SetFloat("_Radius", radius);
        }
    }
}
