// Stand-in for Unity's UnityEngine.UI.IMeshModifier and BaseMeshEffect (the engine is not on this machine).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface IMeshModifier
    {
        void ModifyMesh(VertexHelper verts);
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        Graphic m_Graphic;

        protected BaseMeshEffect()
        {
        }

        protected Graphic graphic
        {
            get
            {
                if (m_Graphic == null)
                    m_Graphic = GetComponent<Graphic>();
                return m_Graphic;
            }
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }
}
