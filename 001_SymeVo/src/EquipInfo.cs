using UnityEngine;

/// <summary>
/// Marks a skinned part of a character as a piece of its equipment, which merges keep.
/// </summary>
public class EquipInfo : MonoBehaviour
{
}
