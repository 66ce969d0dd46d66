// Stand-in for Unity's UnityEngine.Rendering command buffers (the engine is not on this machine): a buffer keeps
// its name and the blits it was given; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum CameraEvent
    {
        BeforeForwardAlpha = 16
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

        /// <summary>Frees the buffer: its commands are gone.</summary>
        public void Release()
        {
            blits.Clear();
        }
    }
}
