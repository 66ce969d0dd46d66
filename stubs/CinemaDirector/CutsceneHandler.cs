// Stand-in for Cinema Director's cutscene event delegate and its arguments (the asset is not on this machine).
using System;

namespace CinemaDirector
{
    public delegate void CutsceneHandler(object sender, CutsceneEventArgs e);

    public class CutsceneEventArgs : EventArgs
    {
    }
}
