/*
 * Animates a field of camera-relative snowflakes that all belong to one mesh, with each flake's
 * transform computed on the CPU and sent to the material as a matrix array. Start adds any missing
 * MeshRenderer and MeshFilter, then InitBatch splits the flakes into Batch groups with one
 * material each, and InitMesh builds one quad per flake with one submesh per batch and seeds the
 * flake state. Every frame, Update moves each flake, respawns or wraps flakes that land or leave
 * the camera's view, rebuilds their TRS matrices and uploads each batch's matrices to that batch's
 * material under "_Matrices".
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraSnow : MonoBehaviour
{
    /// <summary>
    /// Base fall speed: fresh flakes get a vertical speed in [-speed, -0.1*speed] and a sideways
    /// speed within ±0.1*speed, widened to ±0.2*speed on respawn.
    /// </summary>
    public float speed = 1.5f;
    /// <summary>
    /// near and far give the range of camera distances (viewport z) used when flakes are wrapped or
    /// respawned.
    /// </summary>
    public float near = 1f;
    public float far = 10f;
    /// <summary>
    /// World y at which a flake counts as landed; it then sinks slowly and respawns once it is deep
    /// enough below this height.
    /// </summary>
    public float terrainHeight;
    /// <summary>
    /// Random per-flake x and y scale is drawn from [scaleRange.x, scaleRange.y], and z scale stays
    /// 1.
    /// </summary>
    public Vector2 scaleRange = new Vector2(0.05f, 0.1f);
    
    /// <summary>
    /// sliceSize gives atlas columns and rows, truncated to int in InitMesh to choose each quad's
    /// cell.
    /// </summary>
    [Tooltip("贴图可以带多个雪花贴图，和序列帧动画一样")]
    public Vector2 sliceSize = new Vector2(1, 1);

    public int snowNumber = 200;

    public Shader snowShader;
    public Texture2D snowTexture;
    /// <summary>
    /// Cached id for the shader's "_Matrices" array so Update avoids a string lookup every frame.
    /// </summary>
    private int matricesPropertyID;
    private MeshRenderer meshRender;
    private const int maxConstRegister = 240; //240
    /// <summary>
    /// One Batch per material and submesh, and the batch at index i is paired with
    /// meshRender.materials[i].
    /// </summary>
    private List<Batch> batchs = new List<Batch>();
    private Mesh snowMesh;
    private MeshFilter meshFilter;

    private void Start()
    {
        matricesPropertyID = Shader.PropertyToID("_Matrices");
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

        // InitBatch must run first, because InitMesh sizes the submeshes and fills flake state
        // from batchs.
        InitBatch();
        InitMesh();
    }

    private void InitBatch()
    {
        Debugger.Log("------------InitBatch-----------------");
        int maxConstRegister = 60; //60
        // Rounds snowNumber to the nearest whole count of 60-flake batches, for example 150 gives
        // (150 + 30) / 60 = 3.
        int num = ((snowNumber + (int)(maxConstRegister * 0.5)) / maxConstRegister);
        int total = snowNumber;

        if(snowTexture == null)
        {
            Debugger.Log("snowTexture is null");
        }
        else
        {
            Debugger.Log("snowTexture is exist");
        }

        // One material per batch, so every submesh gets its own matrix array.
        Material[] materials = new Material[num];
        for (int i = 0; i < num; i++)
        {
            materials[i] = new Material(snowShader);
        }
        meshRender.materials = materials;
        for (int i = 0; i < num; i++)
        {
            meshRender.materials[i].shader = snowShader;
            meshRender.materials[i].mainTexture = snowTexture;
            Batch batch = new Batch();
            // Each batch takes up to 60 of the flakes still left, so 150 flakes give batches of
            // 60, 60 and 30.
            int constlength = Mathf.Min(maxConstRegister, total);
            batch.matrixs = new Matrix4x4[constlength];
            batch.rotations = new Quaternion[constlength];
            batch.targetRotations = new Quaternion[constlength];
            batch.scales = new Vector3[constlength];
            batch.position = new Vector3[constlength];
            batch.speeds = new Vector3[constlength];
            total -= constlength;
            batchs.Add(batch);
        }
    }

    private void InitMesh()
    {
        snowMesh = new Mesh();
        // Four vertices per flake, laid out as consecutive quads.
        Vector3[] ps = new Vector3[4 * snowNumber];
        Vector3[] coords = new Vector3[4 * snowNumber];
        int xCount = (int)sliceSize.x;
        int yCount = (int)sliceSize.y;
        int x, y;
        float xLength = 1f / sliceSize.x;
        float yLength = 1f / sliceSize.y;
        for (int i = 0; i < snowNumber; i++)
        {
            // A small random z on two opposite corners bends each quad slightly out of its plane.
            ps[i * 4] = new Vector3(-0.5f, -0.5f, Random.Range(0.01f, 0.04f));
            ps[i * 4 + 1] = new Vector3(0.5f, -0.5f, 0);
            ps[i * 4 + 2] = new Vector3(-0.5f, 0.5f, 0);
            ps[i * 4 + 3] = new Vector3(0.5f, 0.5f, Random.Range(0.01f, 0.04f));

            // Quad i uses atlas cell (i % columns, i / columns), so with sliceSize (4,2) quad 5
            // spans UV (0.25,0.5) to (0.5,1).
            y = i / xCount;
            x = i % xCount;
            // Normals carry the atlas UV in x and y and the quad index in z, offset by 0.1 so the
            // value stays just above the integer i.
            coords[i * 4] = new Vector3(x * xLength, y * yLength, i + 0.1f);
            coords[i * 4 + 1] = new Vector3((x + 1) * xLength, y * yLength, i + 0.1f);
            coords[i * 4 + 2] = new Vector3(x * xLength, (y + 1) * yLength, i + 0.1f);
            coords[i * 4 + 3] = new Vector3((x + 1) * xLength, (y + 1) * yLength, i + 0.1f);
        }

        snowMesh.vertices = ps;
        snowMesh.normals = coords;
        snowMesh.subMeshCount = batchs.Count;
        // The bounds are set by hand to a 1000-unit cube, because the unit-sized quads say nothing
        // about where the matrices place flakes.
        snowMesh.bounds = new Bounds(Vector3.zero, new Vector3(1000, 1000, 1000));
        int index = 0;
        for (int i = 0; i < batchs.Count; i++)
        {
            Batch batch = batchs[i];
            int length = batch.matrixs.Length;
            int[] triangles = new int[length * 6];
            for (int j = 0; j < length; j++)
            {
                // Indices restart at 0 in every submesh, so every batch draws the first quads of
                // the vertex buffer under its own material.
                int vIndex = j * 4;
                triangles[j * 6] = vIndex;
                triangles[j * 6 + 1] = vIndex + 1;
                triangles[j * 6 + 2] = vIndex + 2;
                triangles[j * 6 + 3] = vIndex + 1;
                triangles[j * 6 + 4] = vIndex + 3;
                triangles[j * 6 + 5] = vIndex + 2;

                // Flakes start at y 5, scattered over a 200-by-200 square in x and z.
                batch.position[j] = new Vector3(Random.Range(-100, 100f), 5, Random.Range(-100, 100));
                batch.rotations[j] = Random.rotation;
                batch.targetRotations[j] = Random.rotation;
                batch.scales[j] = new Vector3(Random.Range(scaleRange.x, scaleRange.y),
                    Random.Range(scaleRange.x, scaleRange.y), 1);
                batch.speeds[j] = new Vector3(Random.Range(-0.1f * speed, 0.1f * speed), Random.Range(-speed, -0.1f * speed),
                    Random.Range(-0.1f * speed, 0.1f * speed));

                index += 1;
            }
            // Passing false skips recalculating bounds, which keeps the manual bounds above.
            snowMesh.SetTriangles(triangles, i, false);
        }

        meshFilter.mesh = snowMesh;
    }

    private void Update()
    {
        // Placement depends on the main camera's viewport, so nothing moves without an active one.
        if (Camera.main == null || !Camera.main.isActiveAndEnabled)
        {
            return;
        }

        for (int i = 0; i < batchs.Count; i++)
        {
            Batch batch = batchs[i];
            Material material = meshRender.materials[i];
            for (int index = 0; index < batch.matrixs.Length; index++)
            {
                bool resetv = false;
                var position = batch.position[index];
                // v is the flake's position in viewport space, with z as its distance from the
                // camera, and it is edited below as the respawn target.
                var v = Camera.main.WorldToViewportPoint(position);
                // A landed flake loses its sideways motion and sinks at 0.03 units per second.
                if (position.y <= terrainHeight)
                {
                    //在地面上了
                    batch.speeds[index].y = -0.03f;
                    batch.speeds[index].x = 0;
                    batch.speeds[index].z = 0;
                    batch.matrixs[index].m33 = (position.y - (terrainHeight - 0.1f)) * 10;
                    // It respawns once it is scale.x*2.5 below the terrain, for example
                    // terrainHeight 0 and scale 0.08 trigger at y < -0.2, and reappears just above
                    // the top of the view.
                    if (position.y < terrainHeight - batch.scales[index].x * 2.5f)
                    {
                        resetv = true;
                        v.x = Random.Range(-1f, 1f);
                        v.y = 1.01f;
                        v.z = Random.Range(near, far);
                    }
                }
                else
                {
                    //在视口内
                    if (v.x < -0.1)
                    {
                        // Flakes leaving the view by more than 0.1 on a side wrap across by 1.1,
                        // for example x = 1.15 becomes 0.05.
                        v.x += 1.1f;
                        resetv = true;
                    }
                    else if (v.x > 1.1f)
                    {
                        v.x -= 1.1f;
                        resetv = true;
                    }

                    if (v.y > 1.1)
                    {
                        v.y -= 1.1f;
                        resetv = true;
                    }
                    else if (v.y < -0.1)
                    {
                        v.y += 1.1f;
                        resetv = true;
                    }

                    // Too close moves the flake to the far depth, and too far respawns it at a
                    // random viewport spot and depth.
                    if (v.z < near - 0.1f)
                    {
                        v.z = far;
                        resetv = true;
                    }
                    else if (v.z > far + 0.1f)
                    {
                        v.x = Random.Range(-0.01f, 1.11f);
                        v.y = Random.Range(-0.01f, 1.11f);
                        v.z = Random.Range(near, far);
                        resetv = true;
                    }

                    if (!resetv)
                    {
                        // Flakes that were not reset get a small random change in velocity, with y
                        // biased slightly downward, so paths wander.
                        batch.speeds[index].x += Random.Range(-0.05f, 0.05f);
                        batch.speeds[index].y += Random.Range(-0.015f, 0.01f);
                        batch.speeds[index].z += Random.Range(-0.05f, 0.05f);
                        // The integer range gives 0..99, so about 9 frames in 100 pick a new
                        // target rotation.
                        if (Random.Range(0, 100) > 90)
                        {
                            batch.targetRotations[index] = Random.rotation;
                        }

                        // The flake turns 5% of the way toward its target each frame.
                        batch.rotations[index] = Quaternion.Lerp(batch.rotations[index], batch.targetRotations[index], 0.05f);
                    }
                }


                if (resetv)
                {
                    // A respawned flake gets fresh random velocity within the wider reset ranges.
                    batch.speeds[index].x = Random.Range(-0.2f * speed, 0.2f * speed);
                    batch.speeds[index].y = Random.Range(-1f * speed, -0.1f * speed);
                    batch.speeds[index].z = Random.Range(-0.2f * speed, 0.2f * speed);
                    // ViewportToWorldPoint treats v.z as distance from the camera, so the flake
                    // lands between near and far.
                    batch.position[index] = Camera.main.ViewportToWorldPoint(v);
                }
                else
                {
                    // Movement is scaled by frame time, so speeds are in units per second.
                    batch.position[index] += batch.speeds[index] * Time.deltaTime;
                }

                // SetTRS rebuilds the whole matrix from position, rotation and scale each frame.
                batch.matrixs[index].SetTRS(batch.position[index], batch.rotations[index], batch.scales[index]);
            }

            // The whole batch array is uploaded once per batch after all its flakes are updated.
            material.SetMatrixArray(matricesPropertyID, batch.matrixs);
        }
    }

    /// <summary>
    /// Parallel arrays for one batch, where index j in every array is the same flake and the same
    /// quad j of its submesh.
    /// </summary>
    private class Batch
    {
        public Matrix4x4[] matrixs;
        public Vector3[] position;
        public Vector3[] scales;
        public Quaternion[] rotations;
        public Quaternion[] targetRotations;
        public Vector3[] speeds;
    }
}
