// Stand-in for the XNA Framework 3.x content manager (shared/DESIGN.md §2). Assets are read from
// plain files under the root directory: .png for Texture2D (its size from the PNG header),
// .spritefont for SpriteFont (XNA's font description XML), .fx for Effect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
	public class ContentLoadException : Exception
	{
		public ContentLoadException(string message)
			: base(message)
		{
		}

		public ContentLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	public class ContentManager : IDisposable
	{
		IServiceProvider m_serviceProvider;
		string m_rootDirectory;
		Dictionary<string, object> m_loaded = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public ContentManager(IServiceProvider serviceProvider)
			: this(serviceProvider, string.Empty)
		{
		}

		public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
		{
			m_serviceProvider = serviceProvider;
			m_rootDirectory = rootDirectory;
		}

		public IServiceProvider ServiceProvider { get { return m_serviceProvider; } }

		public string RootDirectory
		{
			get { return m_rootDirectory; }
			set { m_rootDirectory = value; }
		}

		/// <summary>
		/// Loads an asset once; later loads of the same name return the same object.
		/// </summary>
		public virtual T Load<T>(string assetName)
		{
			string key = assetName.Replace('\\', '/');
			object asset;
			if (!m_loaded.TryGetValue(key, out asset))
			{
				asset = ReadAsset(typeof(T), key);
				m_loaded[key] = asset;
			}
			if (!(asset is T))
				throw new ContentLoadException("Asset '" + assetName + "' is not a " + typeof(T).Name);
			return (T)asset;
		}

		/// <summary>
		/// Only forgets the loaded assets; XNA's Unload also disposes those that are disposable.
		/// </summary>
		public virtual void Unload()
		{
			m_loaded.Clear();
		}

		public void Dispose()
		{
			Unload();
		}

		object ReadAsset(Type type, string assetName)
		{
			string extension;
			if (type == typeof(Texture2D) || type == typeof(Texture))
				extension = ".png";
			else if (type == typeof(SpriteFont))
				extension = ".spritefont";
			else if (typeof(Effect).IsAssignableFrom(type))
				extension = ".fx";
			else
				throw new ContentLoadException("The stand-in cannot load assets of type " + type.Name);

			string path = FindFile(Path.Combine(m_rootDirectory ?? string.Empty, assetName) + extension);
			if (path == null)
				throw new ContentLoadException("File not found: " + Path.Combine(m_rootDirectory ?? string.Empty, assetName) + extension);

			try
			{
				if (extension == ".png")
					return ReadTexture(path);
				if (extension == ".spritefont")
					return ReadFont(path);
				return new Effect(null);
			}
			catch (Exception e)
			{
				throw new ContentLoadException("Cannot read " + path, e);
			}
		}

		/// <summary>
		/// Only the size is read, from the PNG header's width (bytes 16–19) and height (20–23),
		/// big-endian; no pixel data is loaded, unlike XNA, which loads the whole processed
		/// texture.
		/// </summary>
		static Texture2D ReadTexture(string path)
		{
			byte[] header = new byte[24];
			using (FileStream stream = File.OpenRead(path))
			{
				if (stream.Read(header, 0, header.Length) != header.Length || header[1] != 'P' || header[2] != 'N' || header[3] != 'G')
					throw new InvalidDataException("not a PNG file");
			}
			int width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
			int height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
			Texture2D texture = new Texture2D(null, width, height);
			texture.Name = Path.GetFileNameWithoutExtension(path);
			return texture;
		}

		static SpriteFont ReadFont(string path)
		{
			XDocument doc = XDocument.Load(path);
			XElement size = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Size");
			XElement spacing = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Spacing");
			float fontSize = size != null ? float.Parse(size.Value.Trim(), System.Globalization.CultureInfo.InvariantCulture) : 12f;
			float fontSpacing = spacing != null ? float.Parse(spacing.Value.Trim(), System.Globalization.CultureInfo.InvariantCulture) : 0f;
			return new SpriteFont(fontSize, fontSpacing);
		}

		/// <summary>
		/// Finds a file by a path with / or \ separators, matching each part of the path without
		/// regard to case. A relative path starts at the program's folder.
		/// </summary>
		internal static string FindFile(string path)
		{
			path = path.Replace('\\', '/');
			string current = Path.IsPathRooted(path) ? "/" : AppContext.BaseDirectory;
			foreach (string part in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (part == ".")
					continue;
				string exact = Path.Combine(current, part);
				if (part == ".." || File.Exists(exact) || Directory.Exists(exact))
				{
					current = exact;
					continue;
				}
				if (!Directory.Exists(current))
					return null;
				string match = Directory.EnumerateFileSystemEntries(current)
					.FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase));
				if (match == null)
					return null;
				current = match;
			}
			return File.Exists(current) ? current : null;
		}
	}
}
