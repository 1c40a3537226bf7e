// Stand-in for the XNA Framework 3.x networking (shared/DESIGN.md §2): the session types and
// members the project's files call. Sessions themselves are not written yet.
using System;
using System.Collections;
using System.Collections.Generic;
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
	}

	public class AvailableNetworkSession
	{
		internal AvailableNetworkSession()
		{
		}
	}

	public class AvailableNetworkSessionCollection : IList<AvailableNetworkSession>, IDisposable
	{
		List<AvailableNetworkSession> m_sessions = new List<AvailableNetworkSession>();

		internal AvailableNetworkSessionCollection()
		{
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

	public class NetworkSession : IDisposable
	{
		internal NetworkSession()
		{
		}

		public bool AllowHostMigration { get; set; }
		public bool AllowJoinInProgress { get; set; }
		public bool IsDisposed { get; private set; }

		public static IAsyncResult BeginCreate(NetworkSessionType sessionType, IEnumerable<SignedInGamer> localGamers, int maxGamers, int privateGamerSlots, NetworkSessionProperties sessionProperties, AsyncCallback callback, object asyncState)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static NetworkSession EndCreate(IAsyncResult result)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static IAsyncResult BeginFind(NetworkSessionType sessionType, IEnumerable<SignedInGamer> localGamers, NetworkSessionProperties searchProperties, AsyncCallback callback, object asyncState)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static AvailableNetworkSessionCollection EndFind(IAsyncResult result)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static IAsyncResult BeginJoin(AvailableNetworkSession availableSession, AsyncCallback callback, object asyncState)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static NetworkSession EndJoin(IAsyncResult result)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static IAsyncResult BeginJoinInvited(int maxLocalGamers, AsyncCallback callback, object asyncState)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public static NetworkSession EndJoinInvited(IAsyncResult result)
		{
			throw new NotImplementedException("Network sessions are not in the stand-in yet.");
		}

		public void Dispose()
		{
			IsDisposed = true;
		}
	}
}
