// Stand-in for Unity's UnityEngine.UI.Graphic and MaskableGraphic (the engine is not on this machine): colour and
// material are kept; drawing is a no-op. A graphic marked dirty builds its mesh (OnPopulateMesh) at once, where
// Unity waits for the canvas update; nothing draws it.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;

        protected Material m_Material;
        Color m_Color = Color.white;

        protected Graphic()
        {
        }

        protected bool useLegacyMeshGeneration { get; set; }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        /// <summary>The material set, else the shared default UI material (never null, as in Unity).</summary>
        public virtual Material material
        {
            get
            {
                if (m_Material != null)
                    return m_Material;
                if (s_DefaultUI == null)
                    s_DefaultUI = new Material(Shader.Find("UI/Default"));
                return s_DefaultUI;
            }
            set { m_Material = value; }
        }

        public virtual void SetVerticesDirty()
        {
            OnPopulateMesh(new VertexHelper());
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
