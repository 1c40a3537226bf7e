// Stand-in for the XNA Framework 3.x graphics API (no renderer: these calls do nothing).
// An Effect has one technique with one pass; Begin/End do nothing and parameters only keep the
// last value set on them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
	/// <summary>A shader effect (XNA 3.x shape: Begin/End on the effect and on its passes).</summary>
	public class Effect : IDisposable
	{
		private readonly GraphicsDevice m_graphicsDevice;
		private readonly EffectParameterCollection m_parameters;
		private EffectTechnique m_currentTechnique;
		private bool m_isDisposed;

		/// <summary>Used by the content loader and by BasicEffect; the device may be null.</summary>
		protected internal Effect(GraphicsDevice graphicsDevice)
		{
			m_graphicsDevice = graphicsDevice;
			m_parameters = new EffectParameterCollection();
			m_currentTechnique = new EffectTechnique("Default");
		}

		public GraphicsDevice GraphicsDevice
		{
			get { return m_graphicsDevice; }
		}

		public EffectParameterCollection Parameters
		{
			get { return m_parameters; }
		}

		public EffectTechnique CurrentTechnique
		{
			get { return m_currentTechnique; }
			set { m_currentTechnique = value; }
		}

		public bool IsDisposed
		{
			get { return m_isDisposed; }
		}

		public void Begin()
		{
		}

		public void End()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			m_isDisposed = true;
		}
	}

	/// <summary>Parameters of an effect by name; a name not seen before gets a new parameter.</summary>
	public sealed class EffectParameterCollection : IEnumerable<EffectParameter>
	{
		private readonly List<EffectParameter> m_list = new List<EffectParameter>();
		private readonly Dictionary<string, EffectParameter> m_byName = new Dictionary<string, EffectParameter>();

		internal EffectParameterCollection()
		{
		}

		public EffectParameter this[string name]
		{
			get
			{
				if (name == null)
					throw new ArgumentNullException("name");
				EffectParameter parameter;
				if (!m_byName.TryGetValue(name, out parameter))
				{
					parameter = new EffectParameter(name);
					m_byName.Add(name, parameter);
					m_list.Add(parameter);
				}
				return parameter;
			}
		}

		public int Count
		{
			get { return m_list.Count; }
		}

		public IEnumerator<EffectParameter> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>One effect parameter; it keeps the last value set.</summary>
	public sealed class EffectParameter
	{
		private readonly string m_name;
		private object m_value;

		internal EffectParameter(string name)
		{
			m_name = name;
		}

		public string Name
		{
			get { return m_name; }
		}

		public void SetValue(Matrix value)
		{
			m_value = value;
		}

		public void SetValue(Texture value)
		{
			m_value = value;
		}

		public void SetValue(Vector2 value)
		{
			m_value = value;
		}

		public void SetValue(Vector3 value)
		{
			m_value = value;
		}

		public void SetValue(Vector4 value)
		{
			m_value = value;
		}

		public void SetValue(float value)
		{
			m_value = value;
		}

		public void SetValue(int value)
		{
			m_value = value;
		}

		public void SetValue(bool value)
		{
			m_value = value;
		}

		public void SetValue(Color value)
		{
			m_value = value;
		}

		public Matrix GetValueMatrix()
		{
			return m_value is Matrix ? (Matrix)m_value : default(Matrix);
		}

		public Texture2D GetValueTexture2D()
		{
			return m_value as Texture2D;
		}

		public Vector2 GetValueVector2()
		{
			return m_value is Vector2 ? (Vector2)m_value : default(Vector2);
		}

		public Vector3 GetValueVector3()
		{
			return m_value is Vector3 ? (Vector3)m_value : default(Vector3);
		}

		public Vector4 GetValueVector4()
		{
			return m_value is Vector4 ? (Vector4)m_value : default(Vector4);
		}

		public float GetValueSingle()
		{
			return m_value is float ? (float)m_value : 0.0f;
		}

		public int GetValueInt32()
		{
			return m_value is int ? (int)m_value : 0;
		}

		public bool GetValueBoolean()
		{
			return m_value is bool ? (bool)m_value : false;
		}
	}

	/// <summary>A technique of an effect; the stand-in's has one pass.</summary>
	public sealed class EffectTechnique
	{
		private readonly string m_name;
		private readonly EffectPassCollection m_passes;

		internal EffectTechnique(string name)
		{
			m_name = name;
			m_passes = new EffectPassCollection(new EffectPass("P0"));
		}

		public string Name
		{
			get { return m_name; }
		}

		public EffectPassCollection Passes
		{
			get { return m_passes; }
		}
	}

	/// <summary>The passes of a technique.</summary>
	public sealed class EffectPassCollection : IEnumerable<EffectPass>
	{
		private readonly List<EffectPass> m_list;

		internal EffectPassCollection(params EffectPass[] passes)
		{
			m_list = new List<EffectPass>(passes);
		}

		public EffectPass this[int index]
		{
			get { return m_list[index]; }
		}

		public EffectPass this[string name]
		{
			get
			{
				foreach (EffectPass pass in m_list)
				{
					if (pass.Name == name)
						return pass;
				}
				return null;
			}
		}

		public int Count
		{
			get { return m_list.Count; }
		}

		public IEnumerator<EffectPass> GetEnumerator()
		{
			return m_list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>One pass of a technique (XNA 3.x: Begin/End).</summary>
	public sealed class EffectPass
	{
		private readonly string m_name;

		internal EffectPass(string name)
		{
			m_name = name;
		}

		public string Name
		{
			get { return m_name; }
		}

		public void Begin()
		{
		}

		public void End()
		{
		}
	}

	/// <summary>Shared parameter pool of XNA 3.x effects; the stand-in shares nothing.</summary>
	public class EffectPool
	{
	}

	/// <summary>The built-in effect (XNA 3.x constructor with an EffectPool, which may be null).</summary>
	public class BasicEffect : Effect
	{
		public BasicEffect(GraphicsDevice device, EffectPool effectPool) : base(device)
		{
			DiffuseColor = Vector3.One;
			Alpha = 1.0f;
		}

		public Vector3 DiffuseColor { get; set; }
		public float Alpha { get; set; }
		public bool TextureEnabled { get; set; }
		public bool VertexColorEnabled { get; set; }
		public Texture2D Texture { get; set; }
		public Matrix World { get; set; }
		public Matrix View { get; set; }
		public Matrix Projection { get; set; }
	}
}
