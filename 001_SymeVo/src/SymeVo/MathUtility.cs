using UnityEngine;

namespace SymeVo
{
    /// <summary>
    /// Polygon helpers on the x-z plane (y is ignored).
    /// </summary>
    public static class MathUtility
    {
        const int SampleTries = 100;

        public static bool DoesPolygonContainPoint(Vector3 point, Vector3[] polygon)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                Vector3 a = polygon[i], b = polygon[j];
                if ((a.z > point.z) != (b.z > point.z)
                    && point.x < (b.x - a.x) * (point.z - a.z) / (b.z - a.z) + a.x)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// A point inside the polygon, drawn evenly over its bounding rectangle; false (and the origin) when the
        /// polygon has fewer than three points or no draw falls inside it.
        /// </summary>
        public static bool SampleRandomPointInPolygon(Vector3[] polygon, out Vector3 point)
        {
            point = Vector3.zero;
            if (polygon == null || polygon.Length < 3)
            {
                return false;
            }
            Vector3 min = polygon[0], max = polygon[0];
            for (int i = 1; i < polygon.Length; i++)
            {
                min = Vector3.Min(min, polygon[i]);
                max = Vector3.Max(max, polygon[i]);
            }
            for (int n = 0; n < SampleTries; n++)
            {
                Vector3 p = new Vector3(Random.Range(min.x, max.x), 0f, Random.Range(min.z, max.z));
                if (DoesPolygonContainPoint(p, polygon))
                {
                    point = p;
                    return true;
                }
            }
            return false;
        }
    }
}
