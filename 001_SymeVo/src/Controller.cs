using UnityEngine;

/// <summary>
/// The controller of a character the player steers; it is enabled only on the player's own character.
/// </summary>
public class Controller : MonoBehaviour
{
}
