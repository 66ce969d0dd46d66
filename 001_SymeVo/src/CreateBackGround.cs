using UnityEngine;

/// <summary>
/// A background for the camera it is on: a plane (mPlane, material CurMat tinted color) in front of the
/// camera at (Xdelta, Ydelta, Zdelta) that fills its view there, or is free_width x free_height when
/// freeSize; with needTwo a second plane (mPlaneSec, CurMatSec) at (Xdelta1, Ydelta1, Zdelta1),
/// width2 x height2.
/// </summary>
public class CreateBackGround : MonoBehaviour
{
    public Material CurMat;
    public GameObject mPlane;
    public float Zdelta = 100f;
    public float Xdelta;
    public float Ydelta;

    public bool needTwo;
    public GameObject mPlaneSec;
    public Material CurMatSec;
    public float width2 = 1f;
    public float height2 = 1f;
    public Color color = Color.white;
    public float Zdelta1 = 90f;
    public float Xdelta1;
    public float Ydelta1;

    public bool freeSize;
    public float free_width = 1f;
    public float free_height = 1f;

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Makes the planes unless they are made.
    /// </summary>
    public void Init()
    {
        if (mPlane == null)
        {
            CreatePlane();
        }
    }

    public void CreatePlane()
    {
        float height = freeSize ? free_height : ViewHeight(Zdelta);
        float width = freeSize ? free_width : height * Aspect();
        mPlane = Plane("BackGround", new Vector3(Xdelta, Ydelta, Zdelta), width, height, CurMat);
        if (needTwo)
        {
            mPlaneSec = Plane("BackGroundSec", new Vector3(Xdelta1, Ydelta1, Zdelta1), width2, height2, CurMatSec);
        }
    }

    public void SetPlaneMat(Material mat)
    {
        CurMat = mat;
        if (mPlane != null)
        {
            mPlane.GetComponent<MeshRenderer>().material = Tinted(mat);
        }
    }

    float ViewHeight(float distance)
    {
        Camera cam = GetComponent<Camera>();
        if (cam == null)
        {
            return 1f;
        }
        return cam.orthographic ? 2f * cam.orthographicSize : 2f * distance * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
    }

    float Aspect()
    {
        Camera cam = GetComponent<Camera>();
        return cam != null ? cam.aspect : 1f;
    }

    Material Tinted(Material mat)
    {
        if (mat == null)
        {
            return null;
        }
        Material tinted = new Material(mat);
        tinted.color = color;
        return tinted;
    }

    GameObject Plane(string name, Vector3 localPosition, float width, float height, Material mat)
    {
        GameObject plane = new GameObject(name);
        plane.transform.SetParent(transform, false);
        plane.transform.localPosition = localPosition;
        Mesh mesh = new Mesh();
        float x = width * 0.5f, y = height * 0.5f;
        mesh.vertices = new Vector3[] { new Vector3(-x, -y, 0f), new Vector3(-x, y, 0f), new Vector3(x, y, 0f), new Vector3(x, -y, 0f) };
        mesh.uv = new Vector2[] { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f) };
        mesh.triangles = new int[] { 0, 1, 2, 2, 3, 0 };
        plane.AddComponent<MeshFilter>().sharedMesh = mesh;
        plane.AddComponent<MeshRenderer>().material = Tinted(mat);
        return plane;
    }
}
