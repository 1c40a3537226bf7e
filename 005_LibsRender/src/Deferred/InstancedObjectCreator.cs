/*
 * Builds one batched mesh for instancing by copying the first mesh of a model maxInstances times
 * into a single vertex buffer and a single 16-bit index buffer. ExtractMesh and ExtractIndices
 * read the vertices and indices back out of the model's buffers. Create then shifts each copy's
 * indices, stamps each copy's vertices with its copy number, and records the totals on the
 * returned InstancedModel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;




namespace Libs.Render.Deferred
{
    class InstancedObjectCreator
    {
        public static InstancedModel Create(GraphicsDevice device, Model model, int maxInstances)
        {
            InstancedModel IM = new InstancedModel();
            VertexPositionNormal[] vertices = ExtractMesh(model);
            int primitiveCount = model.Meshes[0].MeshParts[0].PrimitiveCount;
            ushort[] indices = ExtractIndices(model.Meshes[0]);
            int indexCount = indices.Length;

            // Copy i's indices are shifted by i times the vertex count. With 24 vertices and 3
            // instances, copy 0 uses 0..23, copy 1 uses 24..47 and copy 2 uses 48..71. Vertex
            // count times maxInstances must therefore stay within the 65536 values a ushort holds,
            // or the shifted indices wrap.
            int size = indexCount * sizeof(ushort) * maxInstances;
            IM.IndexBuffer = new IndexBuffer(device, size, BufferUsage.WriteOnly, IndexElementSize.SixteenBits);

            for (int i = 0; i < maxInstances; i++)
            {
                // Copy i is written at byte i * indices.Length * 2, and the same array is then
                // shifted in place for the next copy.
                IM.IndexBuffer.SetData(i * indices.Length * sizeof(ushort), indices, 0, indices.Length);
                for (int j = 0; j < indices.Length; j++)
                    indices[j] += (ushort)vertices.Length;
            }

            size = vertices.Length * VertexPositionNormalInstance.SizeInBytes * maxInstances;
            IM.VertexBuffer = new VertexBuffer(device, size, BufferUsage.WriteOnly);
            VertexPositionNormalInstance[] vertices2 = new VertexPositionNormalInstance[vertices.Length];
            for (int i = 0; i < vertices.Length; i++)
            {
                vertices2[i].Position = vertices[i].Position;
                vertices2[i].Normal = vertices[i].Normal;
            }
            for (int i = 0; i < maxInstances; i++)
            {
                for (int j = 0; j < vertices.Length; j++)
                {
                    // Only InstanceId differs between copies, so each pass overwrites it in place
                    // and uploads the whole array at copy i's byte offset.
                    vertices2[j].InstanceId = i;
                }
                IM.VertexBuffer.SetData(i * vertices.Length * VertexPositionNormalInstance.SizeInBytes, vertices2, 0, vertices2.Length, VertexPositionNormalInstance.SizeInBytes);
            }

            // The batch totals cover all copies, while ModelIndices keeps the count for one copy.
            IM.BatchModelVertices = vertices.Length * maxInstances;
            IM.BatchModelIndices = indexCount * maxInstances;
            IM.ModelIndices = indexCount;
            IM.VertexDeclaration = new VertexDeclaration(device, VertexPositionNormalInstance.VertexElements);
            return IM;
        }

        /// <summary>
        /// Returns null when the model's first mesh has more than one part.
        /// </summary>
        static private VertexPositionNormal[] ExtractMesh(Model model)
        {
            int meshIdx = 0;
            VertexPositionNormal[] vertices = null;
            if (meshIdx >= 0)
            {
                ModelMesh mesh = model.Meshes[meshIdx];
                if (mesh.MeshParts.Count == 1)
                {
                    ModelMeshPart meshPart = mesh.MeshParts[0];
                    int vertexCount = meshPart.NumVertices;
                    Matrix[] boneTransforms = new Matrix[model.Bones.Count];
                    model.CopyAbsoluteBoneTransformsTo(boneTransforms);

                    vertices = new VertexPositionNormal[vertexCount];
                    // Reads NumVertices vertices from byte 0 of the mesh's buffer at the part's
                    // stride, so each vertex's leading bytes fill a VertexPositionNormal.
                    mesh.VertexBuffer.GetData(0, vertices, 0, meshPart.NumVertices, meshPart.VertexStride);
                    Matrix boneWorld = boneTransforms[mesh.ParentBone.Index];
                }
            }
            return vertices;
        }

        /// <summary>
        /// Returns null for 32-bit index buffers. Otherwise the whole buffer is read, SizeInBytes /
        /// 2 entries, not just one part's range.
        /// </summary>
        private static ushort[] ExtractIndices(ModelMesh mesh)
        {
            ushort[] indices = null;
            if (mesh.IndexBuffer.IndexElementSize == IndexElementSize.SixteenBits)
            {
                int size = mesh.IndexBuffer.SizeInBytes / 2;
                ushort[] temp = new ushort[size];
                mesh.IndexBuffer.GetData(temp);
                indices = new ushort[size];
                for (int i = 0; i < temp.Length; i++)
                    indices[i] = temp[i];
            }
            return indices;
        }
    }
}
