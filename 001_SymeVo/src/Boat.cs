using UnityEngine;

public class Boat : MonoBehaviour
{

    public GameObject world;
    public GameObject fake;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each frame, world takes its scale, rotation and position from fake's world-to-local
        // matrix.
        Transform tri = fake.transform;
        world.transform.localScale = Utils.GetScale(tri.worldToLocalMatrix);
        world.transform.localRotation = Utils.GetRotation(tri.worldToLocalMatrix);
        world.transform.localPosition = Utils.GetPosition(tri.worldToLocalMatrix);
    }
}
