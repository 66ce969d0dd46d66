// Stand-in for DOTween's DG.Tweening enums Ease, LoopType, RotateMode, PathType, PathMode (the library is not on
// this machine). Scripts pass eases and path settings as numbers, so the values are those of the library.
namespace DG.Tweening
{
    public enum Ease
    {
        Linear = 1, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public enum LoopType
    {
        Restart, Yoyo, Incremental
    }

    public enum RotateMode
    {
        Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd
    }

    public enum PathType
    {
        Linear, CatmullRom
    }

    public enum PathMode
    {
        Full3D = 1
    }
}
