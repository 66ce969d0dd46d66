// Stand-in for Unity's UnityEngine.RectTransformUtility (the engine is not on this machine): the real math. With
// no camera (a screen-space overlay canvas) the screen point is the world point; with a camera, its ray.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null)
                return cam.ScreenPointToRay(screenPos);
            return new Ray(new Vector3(screenPos.x, screenPos.y, -100f), new Vector3(0f, 0f, 1f));
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            Ray ray = ScreenPointToRay(cam, screenPoint);
            Vector3 normal = rect.rotation * new Vector3(0f, 0f, -1f);
            Plane plane = new Plane(normal, -Vector3.Dot(normal.normalized, rect.position));
            float enter;
            if (!plane.Raycast(ray, out enter))
                return false;
            worldPoint = ray.origin + ray.direction * enter;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world))
                return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
