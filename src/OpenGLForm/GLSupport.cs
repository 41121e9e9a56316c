using System;

namespace GLSL
{
    // A compiled shader program; the view keeps pointers to its shaders.
    public struct GLShader
    {
        public uint program;
    }
}

namespace DORNEMEX
{
    // Owns the shaders of one kind of rendering; the view creates two and disposes them.
    public class ShaderHandler : IDisposable
    {
        public void Dispose()
        {
        }
    }

    // The OpenGL capabilities found when the view was created.
    public class GLChecks
    {
    }

    // The native protein structure of the all-atom renderer; its first byte is the thread flag.
    public struct Protein
    {
        public bool threadActive;
    }

    // The native grid of the all-atom renderer.
    public struct Grid
    {
        public int cells;
    }
}
