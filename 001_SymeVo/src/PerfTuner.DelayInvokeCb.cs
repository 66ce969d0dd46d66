using UnityEngine;

/// <summary>
/// PerfTuner's callback type, apart from the rest of the class so that DelegateFactory can name it.
/// </summary>
public partial class PerfTuner : MonoBehaviour
{
    public delegate void DelayInvokeCb();
}
