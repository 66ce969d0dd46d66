using UnityEngine;

/// <summary>
/// The effects of a model shown in a ModelGroup; the group hands it to Lua (GetModelEF), which drives it.
/// </summary>
public class ModelEF : MonoBehaviour
{
}
