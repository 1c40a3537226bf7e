using Microsoft.Xna.Framework.Graphics;

namespace Libs.Render.Deferred
{
    /// <summary>
    /// One mesh copied many times into shared buffers (see InstancedObjectCreator), so every copy
    /// draws in a single call.
    /// </summary>
    public class InstancedModel
    {
        #region Member Vars:
        IndexBuffer m_indexBuffer;
        VertexBuffer m_vertexBuffer;
        VertexDeclaration m_vertexDeclaration;
        int m_batchModelVertices;
        int m_batchModelIndices;
        int m_modelIndices;
        #endregion

        #region Properties:
        public IndexBuffer IndexBuffer
        {
            get { return m_indexBuffer; }
            set { m_indexBuffer = value; }
        }
        public VertexBuffer VertexBuffer
        {
            get { return m_vertexBuffer; }
            set { m_vertexBuffer = value; }
        }
        public VertexDeclaration VertexDeclaration
        {
            get { return m_vertexDeclaration; }
            set { m_vertexDeclaration = value; }
        }
        /// <summary>
        /// Vertices of all the copies together.
        /// </summary>
        public int BatchModelVertices
        {
            get { return m_batchModelVertices; }
            set { m_batchModelVertices = value; }
        }
        /// <summary>
        /// Indices of all the copies together.
        /// </summary>
        public int BatchModelIndices
        {
            get { return m_batchModelIndices; }
            set { m_batchModelIndices = value; }
        }
        /// <summary>
        /// Indices of one copy.
        /// </summary>
        public int ModelIndices
        {
            get { return m_modelIndices; }
            set { m_modelIndices = value; }
        }
        #endregion
    }
}
