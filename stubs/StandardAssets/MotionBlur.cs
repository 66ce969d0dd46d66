// Stand-in for Standard Assets' MotionBlur image effect (the asset is not on this machine): it keeps its shader
// and settings; nothing is drawn.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class MotionBlur : MonoBehaviour
{
    public Shader shader;
    public float blurAmount = 0.8f;
    public bool extraBlur;
}
