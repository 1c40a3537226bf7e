using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.Render.Deferred
{
    /// <summary>
    /// A vertex of one copy in an instanced batch: its position and normal, and the number of the
    /// copy, which the shader uses to pick that copy's transform.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VertexPositionNormalInstance
    {
        #region Member Vars:
        public Vector3 Position;
        public Vector3 Normal;
        public float InstanceId;
        #endregion

        #region Vertex Format:
        /// <summary>
        /// Position at byte 0, normal at 12, the instance number at 24 as texture coordinate 0.
        /// </summary>
        public static readonly VertexElement[] VertexElements = new VertexElement[]
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Normal, 0),
            new VertexElement(0, 24, VertexElementFormat.Single, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0),
        };

        public static int SizeInBytes
        {
            get { return 28; }
        }
        #endregion
    }
}
