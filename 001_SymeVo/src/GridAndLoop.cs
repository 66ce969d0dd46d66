using UnityEngine;

/// <summary>
/// A grid that recycles a fixed set of item objects while it scrolls.
/// </summary>
public class GridAndLoop : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}
