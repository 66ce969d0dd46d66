// Stand-in for Unity's UnityEngine.EventSystems.UIBehaviour (the engine is not on this machine): the base of the
// UI components; PlayerLoop finds these lifecycle methods by name.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }

        protected virtual void OnTransformParentChanged()
        {
        }
    }
}
