// Stand-in for Unity's UnityEngine.UI.CanvasScaler (the engine is not on this machine): each frame it works out
// the scale factor from the screen size as Unity does (ScaleWithScreenSize; else 1) and gives it to the canvas.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode
        {
            ConstantPixelSize = 0,
            ScaleWithScreenSize = 1,
            ConstantPhysicalSize = 2
        }

        public enum ScreenMatchMode
        {
            MatchWidthOrHeight = 0,
            Expand = 1,
            Shrink = 2
        }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;

        protected CanvasScaler()
        {
        }

        protected virtual void Update()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas || canvas.renderMode == RenderMode.WorldSpace)
                return;
            canvas.scaleFactor = uiScaleMode == ScaleMode.ScaleWithScreenSize ? ScreenSizeScale() : 1f;
        }

        float ScreenSizeScale()
        {
            float w = Screen.width / referenceResolution.x, h = Screen.height / referenceResolution.y;
            switch (screenMatchMode)
            {
                case ScreenMatchMode.Expand:
                    return Mathf.Min(w, h);
                case ScreenMatchMode.Shrink:
                    return Mathf.Max(w, h);
                default:
                    double logW = Math.Log(w, 2), logH = Math.Log(h, 2);
                    return (float)Math.Pow(2, logW + (logH - logW) * matchWidthOrHeight);
            }
        }
    }
}
