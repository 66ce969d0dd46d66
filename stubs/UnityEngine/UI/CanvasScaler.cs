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
            ScaleWithScreenSize = 1
        }

        public enum ScreenMatchMode
        {
            MatchWidthOrHeight = 0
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
            if (canvas == null || !canvas.isRootCanvas)
                return;
            canvas.scaleFactor = uiScaleMode == ScaleMode.ScaleWithScreenSize ? ScreenSizeScale() : 1f;
        }

        float ScreenSizeScale()
        {
            double logW = Math.Log(Screen.width / referenceResolution.x, 2);
            double logH = Math.Log(Screen.height / referenceResolution.y, 2);
            return (float)Math.Pow(2, logW + (logH - logW) * matchWidthOrHeight);
        }
    }
}
