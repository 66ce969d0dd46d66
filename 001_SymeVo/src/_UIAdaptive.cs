/// <summary>
/// How a UIModule fits the screen: a Zoom screen covers its layer itself, so UINavigation puts no dimming mask
/// under it; a Normal one gets the mask.
/// </summary>
public enum _UIAdaptive
{
    Normal = 0,
    Zoom,
}
