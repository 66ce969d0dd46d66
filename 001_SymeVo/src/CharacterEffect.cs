using UnityEngine;

/// <summary>
/// A character effect drawn by the BlendCamera: it is on the camera's blend list while enabled.
/// </summary>
public class CharacterEffect : MonoBehaviour
{
    void OnEnable()
    {
        BlendCamera blend = BlendCamera.GetInstance();
        if (blend != null)
        {
            blend.AddBlendObject(this);
        }
    }

    void OnDisable()
    {
        BlendCamera blend = BlendCamera.GetInstance();
        if (blend != null)
        {
            blend.RemoveBlendObject(this);
        }
    }
}
