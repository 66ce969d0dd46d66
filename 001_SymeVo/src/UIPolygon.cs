/*
 * An invisible Image whose click area is the attached PolygonCollider2D instead of its rectangle.
 * It draws no vertices, and a screen point hits only when its world position lies inside the
 * polygon.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PolygonCollider2D))]
public class UIPolygon : Image
{
    PolygonCollider2D _polygon;
    PolygonCollider2D polygon
    {
        get
        {
            if (_polygon == null)
            {
                _polygon = GetComponent<PolygonCollider2D>();
            }
            return _polygon;
        }
    }

    protected UIPolygon()
    {
        useLegacyMeshGeneration = true; // 强制使用旧 Mesh 生成方式
    }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear(); // 清除顶点（不生成 mesh，完全靠碰撞控制）
    }

    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        return polygon.OverlapPoint(eventCamera.ScreenToWorldPoint(screenPoint));
    }
}
