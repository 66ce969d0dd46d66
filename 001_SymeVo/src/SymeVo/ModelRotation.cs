using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SymeVo
{
    /// <summary>
    /// Turns m_Target about its up axis: a horizontal drag over this UI object turns it m_Speed degrees a pixel
    /// (when isDrag allows it), and while m_IsPressed (a turn button held) it turns m_Speed degrees a frame in
    /// m_Direction (1 or -1). A click calls onClickFunc with luaTable.
    /// </summary>
    public class ModelRotation : MonoBehaviour, IDragHandler, IPointerClickHandler
    {
        public GameObject m_Target;
        public float m_Speed = 0.5f;
        public bool m_IsPressed;
        public int m_Direction = 1;
        public bool isDrag = true;
        public LuaTable luaTable;
        public LuaFunction onClickFunc;

        public void OnDrag(PointerEventData eventData)
        {
            if (isDrag && m_Target != null)
            {
                m_Target.transform.Rotate(new Vector3(0f, -eventData.delta.x * m_Speed, 0f));
            }
        }

        public void Update()
        {
            if (m_IsPressed && m_Target != null)
            {
                m_Target.transform.Rotate(new Vector3(0f, m_Direction * m_Speed, 0f));
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClickFunc != null)
            {
                onClickFunc.Call(luaTable);
            }
        }
    }
}
