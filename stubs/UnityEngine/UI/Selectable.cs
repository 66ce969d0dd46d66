// Stand-in for Unity's UnityEngine.UI.Selectable (the engine is not on this machine): always interactable; colour
// transitions are drawing, a no-op.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        protected Selectable()
        {
        }

        public bool interactable { get; } = true;
        public Graphic targetGraphic { get; }

        public virtual bool IsInteractable()
        {
            return interactable;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
        }
    }
}
