using UnityEngine;

/// <summary>
/// A child taken off its parent, with its local pose there, so that ReParent can put it back the same way.
/// tag is the parent's name, to find the parent again if it was replaced.
/// </summary>
public class TransformSnapShot
{
    public Transform trans;
    public Transform originParent;
    public string tag;
    Vector3 localPosition;
    Quaternion localRotation;
    Vector3 localScale;

    public TransformSnapShot(Transform inTrans, Transform inParent, string inTag)
    {
        trans = inTrans;
        originParent = inParent;
        tag = inTag;
        localPosition = inTrans.localPosition;
        localRotation = inTrans.localRotation;
        localScale = inTrans.localScale;
    }

    /// <summary>
    /// Nothing happens when the child is gone or no parent was found again.
    /// </summary>
    public void ReParent()
    {
        if (!trans || !originParent)
        {
            return;
        }
        trans.parent = originParent;
        trans.localPosition = localPosition;
        trans.localRotation = localRotation;
        trans.localScale = localScale;
    }
}
