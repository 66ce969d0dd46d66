// Stand-in for Unity's UnityEngine.Rendering command buffers (the engine is not on this machine): a buffer keeps
// its name and the blits it was given; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum CameraEvent
    {
        BeforeDepthTexture = 0,
        AfterDepthTexture = 1,
        BeforeDepthNormalsTexture = 2,
        AfterDepthNormalsTexture = 3,
        BeforeGBuffer = 4,
        AfterGBuffer = 5,
        BeforeLighting = 6,
        AfterLighting = 7,
        BeforeFinalPass = 8,
        AfterFinalPass = 9,
        BeforeForwardOpaque = 10,
        AfterForwardOpaque = 11,
        BeforeImageEffectsOpaque = 12,
        AfterImageEffectsOpaque = 13,
        BeforeSkybox = 14,
        AfterSkybox = 15,
        BeforeForwardAlpha = 16,
        AfterForwardAlpha = 17,
        BeforeImageEffects = 18,
        AfterImageEffects = 19,
        AfterEverything = 20
    }

    public struct RenderTargetIdentifier
    {
        public readonly RenderTexture texture;

        public RenderTargetIdentifier(RenderTexture tex)
        {
            texture = tex;
        }
    }

    public class CommandBuffer
    {
        public struct BlitCommand
        {
            public RenderTargetIdentifier source;
            public RenderTargetIdentifier dest;
            public Material mat;
        }

        /// <summary>The blits in the order given (not Unity's: the record of the stand-in).</summary>
        public readonly List<BlitCommand> blits = new List<BlitCommand>();

        public string name { get; set; }

        public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat)
        {
            blits.Add(new BlitCommand { source = source, dest = dest, mat = mat });
        }
    }
}
