using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;

namespace Libs.Render.Deferred
{
    /// <summary>
    /// A position and a normal, as read from the start of a mesh's vertices.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VertexPositionNormal
    {
        public Vector3 Position;
        public Vector3 Normal;
    }
}
