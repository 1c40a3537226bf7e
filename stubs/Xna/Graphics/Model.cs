// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// Shapes of Model and its parts (XNA 3.x: buffers on the mesh, vertex counts on the part).
// Nothing loads a Model here; the constructors are internal as in XNA.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>A model: meshes and a bone hierarchy.</summary>
	public sealed class Model
	{
		private readonly ModelMeshCollection m_meshes;
		private readonly ModelBoneCollection m_bones;

		internal Model(IList<ModelBone> bones, IList<ModelMesh> meshes)
		{
			m_bones = new ModelBoneCollection(bones ?? new List<ModelBone>());
			m_meshes = new ModelMeshCollection(meshes ?? new List<ModelMesh>());
		}

		public ModelMeshCollection Meshes
		{
			get { return m_meshes; }
		}

		public ModelBoneCollection Bones
		{
			get { return m_bones; }
		}

		public object Tag { get; set; }

		/// <summary>
		/// Writes each bone's transform relative to the model: its own transform times its
		/// parent's absolute one. Bones are listed parents first.
		/// </summary>
		public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
		{
			if (destinationBoneTransforms == null)
				throw new System.ArgumentNullException("destinationBoneTransforms");
			if (destinationBoneTransforms.Length < m_bones.Count)
				throw new System.ArgumentOutOfRangeException("destinationBoneTransforms");
			for (int i = 0; i < m_bones.Count; i++)
			{
				ModelBone bone = m_bones[i];
				if (bone.Parent == null)
					destinationBoneTransforms[i] = bone.Transform;
				else
					destinationBoneTransforms[i] = bone.Transform * destinationBoneTransforms[bone.Parent.Index];
			}
		}
	}

	/// <summary>The meshes of a model.</summary>
	public sealed class ModelMeshCollection : ReadOnlyCollection<ModelMesh>
	{
		internal ModelMeshCollection(IList<ModelMesh> list) : base(list)
		{
		}
	}

	/// <summary>The bones of a model.</summary>
	public sealed class ModelBoneCollection : ReadOnlyCollection<ModelBone>
	{
		internal ModelBoneCollection(IList<ModelBone> list) : base(list)
		{
		}
	}

	/// <summary>The parts of a mesh.</summary>
	public sealed class ModelMeshPartCollection : ReadOnlyCollection<ModelMeshPart>
	{
		internal ModelMeshPartCollection(IList<ModelMeshPart> list) : base(list)
		{
		}
	}

	/// <summary>One mesh of a model; its parts share its vertex and index buffers.</summary>
	public sealed class ModelMesh
	{
		private readonly string m_name;
		private readonly ModelBone m_parentBone;
		private readonly ModelMeshPartCollection m_meshParts;
		private readonly VertexBuffer m_vertexBuffer;
		private readonly IndexBuffer m_indexBuffer;

		internal ModelMesh(string name, ModelBone parentBone, IList<ModelMeshPart> meshParts,
			VertexBuffer vertexBuffer, IndexBuffer indexBuffer)
		{
			m_name = name;
			m_parentBone = parentBone;
			m_meshParts = new ModelMeshPartCollection(meshParts ?? new List<ModelMeshPart>());
			m_vertexBuffer = vertexBuffer;
			m_indexBuffer = indexBuffer;
		}

		public string Name
		{
			get { return m_name; }
		}

		public ModelBone ParentBone
		{
			get { return m_parentBone; }
		}

		public ModelMeshPartCollection MeshParts
		{
			get { return m_meshParts; }
		}

		public VertexBuffer VertexBuffer
		{
			get { return m_vertexBuffer; }
		}

		public IndexBuffer IndexBuffer
		{
			get { return m_indexBuffer; }
		}

		public object Tag { get; set; }
	}

	/// <summary>One drawable part of a mesh: a range of its buffers.</summary>
	public sealed class ModelMeshPart
	{
		private readonly int m_primitiveCount;
		private readonly int m_numVertices;
		private readonly int m_vertexStride;
		private readonly int m_startIndex;
		private readonly int m_baseVertex;

		internal ModelMeshPart(int primitiveCount, int numVertices, int vertexStride, int startIndex, int baseVertex)
		{
			m_primitiveCount = primitiveCount;
			m_numVertices = numVertices;
			m_vertexStride = vertexStride;
			m_startIndex = startIndex;
			m_baseVertex = baseVertex;
		}

		public int PrimitiveCount
		{
			get { return m_primitiveCount; }
		}

		public int NumVertices
		{
			get { return m_numVertices; }
		}

		public int VertexStride
		{
			get { return m_vertexStride; }
		}

		public int StartIndex
		{
			get { return m_startIndex; }
		}

		public int BaseVertex
		{
			get { return m_baseVertex; }
		}

		public object Tag { get; set; }
	}

	/// <summary>One bone of a model: its index in Model.Bones and its transform relative to its parent.</summary>
	public sealed class ModelBone
	{
		private readonly string m_name;
		private readonly int m_index;
		private readonly ModelBone m_parent;

		internal ModelBone(string name, int index, ModelBone parent, Matrix transform)
		{
			m_name = name;
			m_index = index;
			m_parent = parent;
			Transform = transform;
		}

		public string Name
		{
			get { return m_name; }
		}

		public int Index
		{
			get { return m_index; }
		}

		public ModelBone Parent
		{
			get { return m_parent; }
		}

		public Matrix Transform { get; set; }
	}
}
