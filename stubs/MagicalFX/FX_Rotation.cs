// Stand-in for MagicalFX's FX_Rotation (the asset is not on this machine): it turns its object by Speed degrees a
// second about each axis.
using UnityEngine;

namespace MagicalFX
{
    public class FX_Rotation : MonoBehaviour
    {
        public Vector3 Speed = new Vector3(0f, 5f, 0f);

        void Update()
        {
            transform.Rotate(Speed * Time.deltaTime);
        }
    }
}
