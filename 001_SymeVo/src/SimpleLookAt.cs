/*
 * Orbit camera that follows a target from a point set by pitch m_rx, yaw m_ry, distance and
 * height. Each frame, a right-drag turns the view, a left-drag raises or lowers it and the scroll
 * wheel changes the distance. The camera then smooth-damps toward the orbit point over about 0.1 s
 * and looks at the target lifted by m_height. SetTarget swaps the target and aligns the yaw with
 * the target's heading.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SimpleLookAt : MonoBehaviour {

    [SerializeField]
    private Transform m_target;
    [SerializeField]
    private float m_ry;
    [SerializeField]
    private Vector2 m_rotationRate = Vector2.one * 0.6f;
    [SerializeField]
    private float m_zoomRate = 2f;
    [SerializeField, Range(0.001f, 0.1f)]
    private float m_heightMoveSpeed = 0.05f;
    [SerializeField]
    private float m_distance = 6f;
    [SerializeField]
    private float m_rx = -45;
    [SerializeField]
    private float m_height = 2f;

    private Vector3 m_rightPos;
    private Vector3 m_leftPos;

    private Vector3 m_smoothDampV = Vector3.zero;

    private void Update() {

        // Storing the press position makes the first drag frame's delta zero; resetting it after
        // each drag frame keeps the delta per frame.
        if (Input.GetMouseButtonDown(1)) {
            m_rightPos = Input.mousePosition;
        }

        if (Input.GetMouseButton(1)) {
            var v3 = Input.mousePosition - m_rightPos;

            // Example: a 10-pixel horizontal move at the default rate of 0.6 adds 6 degrees of
            // yaw.
            m_ry += v3.x * m_rotationRate.x;
            m_rx += v3.y * m_rotationRate.y;

            m_rightPos = Input.mousePosition;
        }


        if (Input.GetMouseButtonDown(0)) {
            m_leftPos = Input.mousePosition;
        }

        if (Input.GetMouseButton(0)) {
            var v3 = Input.mousePosition - m_leftPos;

            // Dragging upward lowers the view: 20 pixels at 0.05 lowers the height by 1 unit.
            m_height -= v3.y * m_heightMoveSpeed;

            m_leftPos = Input.mousePosition;
        }


        var quaternion = Quaternion.Euler(m_rx, m_ry, 0);
        // A negative pitch tilts the forward vector upward, so the default -45 puts the camera
        // above the target and out along the yaw direction.
        var v3o = quaternion * Vector3.forward * m_distance;

        // The zoom change is read after the offset has been computed, so it only takes effect on
        // the next frame.
        m_distance -= Input.GetAxis("Mouse ScrollWheel") * m_zoomRate;

        if (m_target) {

            var pos = m_target.position + v3o + Vector3.up * m_height;
            transform.position = Vector3.SmoothDamp(transform.position, pos, ref m_smoothDampV, 0.1f);

            // The position lags behind through SmoothDamp, but the aim is exact every frame.
            transform.LookAt(m_target.position + Vector3.up * m_height);
        }

    }

    public void SetTarget(Transform target) {
        m_target = target;

        if (m_target) {
            // With yaw equal to the target's heading, the camera sits in front of the target,
            // facing back at it.
            m_ry = m_target.transform.eulerAngles.y;
        }
    }

}
