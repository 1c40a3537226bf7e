using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.Render.Particles
{
    /// <summary>
    /// A point-sprite vertex: the particle's position, its RGBA colour as a Vector4 and its
    /// sprite size in pixels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VertexPositionColorSize
    {
        #region Member Vars:
        public Vector3 Position;
        public Vector4 Color;
        public float Size;
        #endregion

        #region Vertex Format:
        /// <summary>
        /// Position at byte 0, colour at 12, point size at 28.
        /// </summary>
        public static readonly VertexElement[] VertexElements = new VertexElement[]
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Vector4, VertexElementMethod.Default, VertexElementUsage.Color, 0),
            new VertexElement(0, 28, VertexElementFormat.Single, VertexElementMethod.Default, VertexElementUsage.PointSize, 0),
        };

        public static int SizeInBytes
        {
            get { return 32; }
        }
        #endregion
    }
}
