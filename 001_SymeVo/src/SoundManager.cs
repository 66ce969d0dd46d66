using UnityEngine;

/// <summary>
/// The game's sound player: CurrentAudioSource is the source that UI sounds play on, the one on the object of
/// the manager that woke last.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioSource CurrentAudioSource;

    void Awake()
    {
        Instance = this;
        CurrentAudioSource = GetComponent<AudioSource>();
        if (CurrentAudioSource == null)
        {
            CurrentAudioSource = gameObject.AddComponent<AudioSource>();
        }
    }
}
