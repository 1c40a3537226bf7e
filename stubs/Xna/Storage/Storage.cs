// Stand-in for the XNA Framework 3.x storage (shared/DESIGN.md §2): a container is a real
// directory, <XNA_STORAGE_DIR, else ~/.local/share/XnaStorage>/<title>, created when opened.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
	public class StorageDevice
	{
		internal StorageDevice()
		{
		}

		public bool IsConnected { get { return true; } }

		public StorageContainer OpenContainer(string titleName)
		{
			string root = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "XnaStorage");
			string path = Path.Combine(root, titleName);
			Directory.CreateDirectory(path);
			return new StorageContainer(this, titleName, path);
		}
	}

	public class StorageContainer : IDisposable
	{
		StorageDevice m_device;
		string m_titleName;
		string m_path;

		internal StorageContainer(StorageDevice device, string titleName, string path)
		{
			m_device = device;
			m_titleName = titleName;
			m_path = path;
		}

		public string Path { get { return m_path; } }
		public string TitleName { get { return m_titleName; } }
		public StorageDevice StorageDevice { get { return m_device; } }
		public bool IsDisposed { get; private set; }

		/// <summary>
		/// Dispose only marks the container as disposed in this stub; in XNA, disposing the
		/// container commits its file changes to the device.
		/// </summary>
		public void Dispose()
		{
			IsDisposed = true;
		}
	}
}
