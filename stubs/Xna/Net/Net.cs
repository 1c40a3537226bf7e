// Stand-in for the XNA Framework 3.x networking (shared/DESIGN.md §2): the enums, exceptions,
// event arguments, session properties and the sessions a search finds. A search reads the session
// adverts that hosts of other session types than Local write into <XNA_NET_DIR, else the temp
// folder/xna-sessions>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Net
{
	public enum NetworkSessionType
	{
		Local,
		SystemLink,
		PlayerMatch,
		Ranked
	}

	/// <summary>
	/// Every packet travels reliably and in order in the stand-in, whatever the options say.
	/// </summary>
	[Flags]
	public enum SendDataOptions
	{
		None = 0,
		Reliable = 1,
		InOrder = 2,
		ReliableInOrder = 3,
		Chat = 4
	}

	public enum NetworkSessionEndReason
	{
		ClientSignedOut,
		HostEndedSession,
		RemovedByHost,
		Disconnected
	}

	public enum NetworkSessionJoinError
	{
		SessionNotFound,
		SessionNotJoinable,
		SessionFull
	}

	public class NetworkException : Exception
	{
		public NetworkException()
		{
		}

		public NetworkException(string message)
			: base(message)
		{
		}

		public NetworkException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Thrown by EndJoin and EndJoinInvited when the session is full, gone or not found.
	/// </summary>
	public class NetworkSessionJoinException : NetworkException
	{
		public NetworkSessionJoinException(string message, NetworkSessionJoinError joinError)
			: base(message)
		{
			JoinError = joinError;
		}

		public NetworkSessionJoinError JoinError { get; private set; }
	}

	public class GamerJoinedEventArgs : EventArgs
	{
		public GamerJoinedEventArgs(NetworkGamer gamer)
		{
			Gamer = gamer;
		}

		public NetworkGamer Gamer { get; private set; }
	}

	public class GamerLeftEventArgs : EventArgs
	{
		public GamerLeftEventArgs(NetworkGamer gamer)
		{
			Gamer = gamer;
		}

		public NetworkGamer Gamer { get; private set; }
	}

	public class NetworkSessionEndedEventArgs : EventArgs
	{
		public NetworkSessionEndedEventArgs(NetworkSessionEndReason endReason)
		{
			EndReason = endReason;
		}

		public NetworkSessionEndReason EndReason { get; private set; }
	}

	public class InviteAcceptedEventArgs : EventArgs
	{
		public InviteAcceptedEventArgs(SignedInGamer gamer, bool isCurrentSession)
		{
			Gamer = gamer;
			IsCurrentSession = isCurrentSession;
		}

		/// <summary>
		/// The gamer who accepted: pad One's.
		/// </summary>
		public SignedInGamer Gamer { get; private set; }

		/// <summary>
		/// True when this process has already joined the session the invite is for.
		/// </summary>
		public bool IsCurrentSession { get; private set; }
	}

	/// <summary>
	/// Eight optional integers that describe a session and filter a search.
	/// </summary>
	public class NetworkSessionProperties : IList<int?>
	{
		int?[] m_values = new int?[8];

		public int? this[int index]
		{
			get { return m_values[index]; }
			set { m_values[index] = value; }
		}

		public int Count { get { return m_values.Length; } }
		public bool IsReadOnly { get { return false; } }

		public int IndexOf(int? item) { return Array.IndexOf(m_values, item); }
		public bool Contains(int? item) { return IndexOf(item) >= 0; }
		public void CopyTo(int?[] array, int arrayIndex) { m_values.CopyTo(array, arrayIndex); }
		public void Insert(int index, int? item) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public void Add(int? item) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }
		public bool Remove(int? item) { throw new NotSupportedException(); }
		public IEnumerator<int?> GetEnumerator() { return ((IEnumerable<int?>)m_values).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		/// <summary>
		/// The values as an advert line: eight comma-separated numbers, empty for null.
		/// </summary>
		internal string Format()
		{
			string[] parts = new string[m_values.Length];
			for (int i = 0; i < parts.Length; i++)
				parts[i] = m_values[i].HasValue ? m_values[i].Value.ToString(CultureInfo.InvariantCulture) : "";
			return string.Join(",", parts);
		}

		internal static NetworkSessionProperties Parse(string text)
		{
			NetworkSessionProperties properties = new NetworkSessionProperties();
			string[] parts = text.Split(',');
			for (int i = 0; i < parts.Length && i < properties.Count; i++)
			{
				if (parts[i].Length > 0)
					properties[i] = int.Parse(parts[i], CultureInfo.InvariantCulture);
			}
			return properties;
		}

		/// <summary>
		/// True when every non-null value of the search equals this one's.
		/// </summary>
		internal bool Matches(NetworkSessionProperties search)
		{
			if (search == null)
				return true;
			for (int i = 0; i < m_values.Length; i++)
			{
				if (search[i].HasValue && search[i] != m_values[i])
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A session that a search found: the contents of its advert file.
	/// </summary>
	public class AvailableNetworkSession
	{
		internal AvailableNetworkSession()
		{
		}

		public string HostGamertag { get; private set; }
		public int CurrentGamerCount { get; private set; }
		public NetworkSessionProperties SessionProperties { get; private set; }

		/// <summary>
		/// Slots open to anyone: those not kept private and not taken.
		/// </summary>
		public int OpenPublicGamerSlots
		{
			get { return Math.Max(0, MaxGamers - PrivateGamerSlots - CurrentGamerCount); }
		}

		/// <summary>
		/// Slots kept for invited gamers and not taken.
		/// </summary>
		public int OpenPrivateGamerSlots
		{
			get { return Math.Max(0, Math.Min(PrivateGamerSlots, MaxGamers - CurrentGamerCount)); }
		}

		internal NetworkSessionType SessionType { get; private set; }
		internal int MaxGamers { get; private set; }
		internal int PrivateGamerSlots { get; private set; }
		internal int Port { get; private set; }
		internal int ProcessId { get; private set; }
		internal long Created { get; private set; }

		/// <summary>
		/// The folder of the session adverts.
		/// </summary>
		internal static string AdvertDirectory()
		{
			string dir = Environment.GetEnvironmentVariable("XNA_NET_DIR");
			return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "xna-sessions") : dir;
		}

		/// <summary>
		/// The advert text of a hosted session, one Key=Value a line.
		/// </summary>
		internal static string FormatAdvert(NetworkSessionType type, NetworkSessionProperties properties, string hostGamertag, int port, int maxGamers, int privateGamerSlots, int currentGamerCount, long created)
		{
			return "Type=" + type + "\n"
				+ "Properties=" + properties.Format() + "\n"
				+ "HostGamertag=" + hostGamertag + "\n"
				+ "Port=" + port + "\n"
				+ "MaxGamers=" + maxGamers + "\n"
				+ "PrivateGamerSlots=" + privateGamerSlots + "\n"
				+ "CurrentGamerCount=" + currentGamerCount + "\n"
				+ "ProcessId=" + Environment.ProcessId + "\n"
				+ "Created=" + created + "\n";
		}

		/// <summary>
		/// The advertised sessions whose host process still runs, newest first.
		/// </summary>
		internal static List<AvailableNetworkSession> ReadAdverts()
		{
			List<AvailableNetworkSession> sessions = new List<AvailableNetworkSession>();
			string dir = AdvertDirectory();
			if (!Directory.Exists(dir))
				return sessions;
			foreach (string file in Directory.GetFiles(dir, "*.session"))
			{
				AvailableNetworkSession session = new AvailableNetworkSession();
				try
				{
					Dictionary<string, string> values = new Dictionary<string, string>();
					foreach (string line in File.ReadAllLines(file))
					{
						int equals = line.IndexOf('=');
						if (equals > 0)
							values[line.Substring(0, equals)] = line.Substring(equals + 1);
					}
					session.SessionType = (NetworkSessionType)Enum.Parse(typeof(NetworkSessionType), values["Type"]);
					session.SessionProperties = NetworkSessionProperties.Parse(values["Properties"]);
					session.HostGamertag = values["HostGamertag"];
					session.Port = int.Parse(values["Port"], CultureInfo.InvariantCulture);
					session.MaxGamers = int.Parse(values["MaxGamers"], CultureInfo.InvariantCulture);
					session.PrivateGamerSlots = int.Parse(values["PrivateGamerSlots"], CultureInfo.InvariantCulture);
					session.CurrentGamerCount = int.Parse(values["CurrentGamerCount"], CultureInfo.InvariantCulture);
					session.ProcessId = int.Parse(values["ProcessId"], CultureInfo.InvariantCulture);
					session.Created = long.Parse(values["Created"], CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					// Gone meanwhile, or not an advert.
					continue;
				}
				if (IsRunning(session.ProcessId))
					sessions.Add(session);
			}
			sessions.Sort((a, b) => b.Created.CompareTo(a.Created));
			return sessions;
		}

		static bool IsRunning(int processId)
		{
			if (processId == Environment.ProcessId)
				return true;
			try
			{
				using (Process process = Process.GetProcessById(processId))
					return !process.HasExited;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}

	public class AvailableNetworkSessionCollection : IList<AvailableNetworkSession>, IDisposable
	{
		List<AvailableNetworkSession> m_sessions;

		internal AvailableNetworkSessionCollection(List<AvailableNetworkSession> sessions)
		{
			m_sessions = sessions;
		}

		public AvailableNetworkSession this[int index]
		{
			get { return m_sessions[index]; }
			set { throw new NotSupportedException(); }
		}

		public int Count { get { return m_sessions.Count; } }
		public bool IsReadOnly { get { return true; } }
		public bool IsDisposed { get; private set; }

		public int IndexOf(AvailableNetworkSession item) { return m_sessions.IndexOf(item); }
		public bool Contains(AvailableNetworkSession item) { return m_sessions.Contains(item); }
		public void CopyTo(AvailableNetworkSession[] array, int arrayIndex) { m_sessions.CopyTo(array, arrayIndex); }
		public void Insert(int index, AvailableNetworkSession item) { throw new NotSupportedException(); }
		public void RemoveAt(int index) { throw new NotSupportedException(); }
		public void Add(AvailableNetworkSession item) { throw new NotSupportedException(); }
		public void Clear() { throw new NotSupportedException(); }
		public bool Remove(AvailableNetworkSession item) { throw new NotSupportedException(); }
		public IEnumerator<AvailableNetworkSession> GetEnumerator() { return m_sessions.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public void Dispose()
		{
			IsDisposed = true;
		}
	}
}
