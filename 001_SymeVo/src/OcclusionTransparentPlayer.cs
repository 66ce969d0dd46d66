/*
 * Creates a child trigger box named "PlayerViewCollider", the name OcclusionTransparent looks for,
 * and each frame turns it to face from the player back toward the main camera. Its centre offset
 * of 11 along that facing and its depth of 20 stretch it across the space between player and
 * camera, so buildings in between receive trigger events.
 */
using UnityEngine;

public class OcclusionTransparentPlayer : MonoBehaviour
{
    public Vector3 mCenter = new Vector3(0, 0, 11);
    public Vector3 mSize = new Vector3(0.5f, 1.9f, 20);
    private BoxCollider boxCollider;
    private Ray rayCameraToRole;
    private GameObject colliderObject;
    void Start()
    {
        colliderObject = new GameObject("PlayerViewCollider");
        DontDestroyOnLoad(colliderObject);
        colliderObject.transform.SetParent(this.gameObject.transform, false);
        boxCollider = colliderObject.AddComponent<BoxCollider>();
        boxCollider.size = mSize;
        boxCollider.center = mCenter;
        boxCollider.isTrigger = true;
    }

    // If all occluder, must be constantly adjust the collider body towards. 
    void Update()
    {
        if (Camera.main == null)
        {
            return;
        }
        rayCameraToRole.origin = Camera.main.transform.position;
        rayCameraToRole.direction = transform.position - rayCameraToRole.origin;
        // Forward is set to camera minus player, so the box's positive z axis points toward the
        // camera.
        boxCollider.transform.forward = -rayCameraToRole.direction;
    }
}
