/// <summary>
/// The fill bar that SliderTest drives by name: UIImageFillAmount's setTargetBySpeed / setTargetByTime, as
/// the slider objects of that test scene carry it.
/// </summary>
public class UISlider : UIImageFillAmount
{
}
