/// <summary>
/// The layer a UIModule shows on. Normal, Pnl and Dlg screens are navigated (stacked, masked, closed by
/// UINavigation); Pool and Top screens are parented only; Blocking screens sit over the click-to-close layer,
/// PnlBlocking ones over it without turning it on.
/// </summary>
public enum _UILayer
{
    Normal = 0,
    Pnl,
    Dlg,
    Pool,
    Top,
    Blocking,
    PnlBlocking,
}
