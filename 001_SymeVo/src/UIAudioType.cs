/// <summary>
/// The kind of click sound of a UI element, chosen in the editor; the code only carries it (UIAudio.audiotype).
/// </summary>
public enum UIAudioType
{
}
