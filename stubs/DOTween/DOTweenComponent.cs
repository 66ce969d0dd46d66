// Stand-in for DOTween's DG.Tweening.Core.DOTweenComponent (the library is not on this machine): the behaviour
// on the hidden "[DOTween]" object whose Update advances the tweens.
using UnityEngine;

namespace DG.Tweening.Core
{
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }

        void OnDestroy()
        {
            DOTween.Clear(this);
        }
    }
}
