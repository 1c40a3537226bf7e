// Stand-in for the XNA Framework 3.x networking (shared/DESIGN.md §2): the session. A Local
// session lives inside the process. The other types connect game processes on this machine: the
// host listens on 127.0.0.1 and advertises the session as a file that BeginFind reads, joined
// sessions connect to it over TCP, and the host relays between them. Begin calls complete on a
// later frame. Threads only read the connections into a queue; gamers joining and leaving, the
// end of the session and packets from other sessions are seen in Update.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Net
{
	public class NetworkSession : IDisposable
	{
		#region Member Vars:
		static readonly List<NetworkSession> g_open = new List<NetworkSession>();

		NetworkSessionType m_type;
		NetworkSessionProperties m_properties;
		int m_maxGamers;
		int m_privateGamerSlots;
		bool m_bHost;
		NetworkGamer m_host;
		readonly List<NetworkGamer> m_allGamers = new List<NetworkGamer>();
		readonly List<NetworkGamer> m_remoteGamers = new List<NetworkGamer>();
		readonly List<LocalNetworkGamer> m_localGamers = new List<LocalNetworkGamer>();
		List<NetworkGamer> m_unannounced = new List<NetworkGamer>();
		bool m_bEnded = false;

		readonly object m_lock = new object();
		readonly Queue<Incoming> m_incoming = new Queue<Incoming>();

		// The host's listener, advert and members (its own gamers and the connected ones), kept
		// by the reading threads under m_lock. A joined session's host connection.
		TcpListener m_listener;
		string m_advertPath;
		long m_created;
		readonly List<Member> m_members = new List<Member>();
		byte m_lastId = 0;
		NetworkLink m_hostLink;

		// The host's port and process: this one's when hosting, the advert's when joined.
		int m_port;
		int m_hostProcessId;

		class Member
		{
			public byte Id;
			public string Gamertag;
			public NetworkLink Link;
		}

		class Incoming
		{
			public NetworkLink Link;
			public byte Kind;
			public byte[] Payload;
			public long Order;
		}
		#endregion

		static NetworkSession()
		{
			StandIn.InviteLine += RaiseInviteAccepted;
		}

		NetworkSession(NetworkSessionType type, NetworkSessionProperties properties, int maxGamers, int privateGamerSlots, bool bHost)
		{
			m_type = type;
			m_properties = properties != null ? NetworkSessionProperties.Parse(properties.Format()) : new NetworkSessionProperties();
			m_maxGamers = maxGamers;
			m_privateGamerSlots = privateGamerSlots;
			m_bHost = bHost;
			LocalGamers = new GamerCollection<LocalNetworkGamer>(m_localGamers);
			AllGamers = new GamerCollection<NetworkGamer>(m_allGamers);
			RemoteGamers = new GamerCollection<NetworkGamer>(m_remoteGamers);
			m_hostProcessId = Environment.ProcessId;
		}

		#region Properties and events:
		/// <summary>
		/// Raised on the frame the StandIn input line Invite is played, for pad One's gamer.
		/// BeginJoinInvited then joins the newest session advertised by another process.
		/// </summary>
		public static event EventHandler<InviteAcceptedEventArgs> InviteAccepted;

		/// <summary>
		/// Raised in Update: for every gamer already there on the first one (this session's own
		/// included), then as gamers join.
		/// </summary>
		public event EventHandler<GamerJoinedEventArgs> GamerJoined;

		/// <summary>
		/// Raised in Update when a remote gamer leaves or its connection is lost; the gamer is
		/// out of the collections by then.
		/// </summary>
		public event EventHandler<GamerLeftEventArgs> GamerLeft;

		/// <summary>
		/// Raised in Update on a joined session when the host ends the session
		/// (HostEndedSession) or its connection is lost (Disconnected).
		/// </summary>
		public event EventHandler<NetworkSessionEndedEventArgs> SessionEnded;

		public bool AllowHostMigration { get; set; }
		public bool AllowJoinInProgress { get; set; }
		public bool IsDisposed { get; private set; }
		public bool IsHost { get { return m_bHost; } }
		public NetworkGamer Host { get { return m_host; } }
		public NetworkSessionType SessionType { get { return m_type; } }
		public NetworkSessionProperties SessionProperties { get { return m_properties; } }
		public int MaxGamers { get { return m_maxGamers; } }
		public int PrivateGamerSlots { get { return m_privateGamerSlots; } }
		public GamerCollection<LocalNetworkGamer> LocalGamers { get; private set; }
		public GamerCollection<NetworkGamer> AllGamers { get; private set; }
		public GamerCollection<NetworkGamer> RemoteGamers { get; private set; }
		#endregion

		#region Begin and End:
		/// <summary>
		/// Hosts a session for the given gamers (the first is the host, id 1) on a later frame.
		/// </summary>
		public static IAsyncResult BeginCreate(NetworkSessionType sessionType, IEnumerable<SignedInGamer> localGamers, int maxGamers, int privateGamerSlots, NetworkSessionProperties sessionProperties, AsyncCallback callback, object asyncState)
		{
			List<SignedInGamer> gamers = new List<SignedInGamer>(localGamers);
			if (gamers.Count == 0)
				throw new ArgumentException("A session needs a local gamer.", "localGamers");
			return StandInAsyncResult.Start(callback, asyncState, () => Create(sessionType, gamers, maxGamers, privateGamerSlots, sessionProperties));
		}

		public static NetworkSession EndCreate(IAsyncResult result)
		{
			return StandInAsyncResult.End<NetworkSession>(result);
		}

		/// <summary>
		/// Lists, on a later frame, the advertised sessions of the type whose properties match the
		/// non-null search properties and that have open public slots, newest first. Local
		/// sessions are never found.
		/// </summary>
		public static IAsyncResult BeginFind(NetworkSessionType sessionType, IEnumerable<SignedInGamer> localGamers, NetworkSessionProperties searchProperties, AsyncCallback callback, object asyncState)
		{
			return StandInAsyncResult.Start(callback, asyncState, () =>
			{
				List<AvailableNetworkSession> found = new List<AvailableNetworkSession>();
				foreach (AvailableNetworkSession available in AvailableNetworkSession.ReadAdverts())
				{
					if (available.SessionType == sessionType && available.SessionProperties.Matches(searchProperties) && available.OpenPublicGamerSlots > 0)
						found.Add(available);
				}
				return new AvailableNetworkSessionCollection(found);
			});
		}

		public static AvailableNetworkSessionCollection EndFind(IAsyncResult result)
		{
			return StandInAsyncResult.End<AvailableNetworkSessionCollection>(result);
		}

		/// <summary>
		/// Joins a found session with pad One's gamer on a later frame.
		/// </summary>
		public static IAsyncResult BeginJoin(AvailableNetworkSession availableSession, AsyncCallback callback, object asyncState)
		{
			return StandInAsyncResult.Start(callback, asyncState, () => Join(availableSession));
		}

		/// <summary>
		/// The joined session; throws NetworkSessionJoinException when it is full or gone.
		/// </summary>
		public static NetworkSession EndJoin(IAsyncResult result)
		{
			return StandInAsyncResult.End<NetworkSession>(result);
		}

		/// <summary>
		/// Joins, on a later frame, the newest session advertised by another process.
		/// </summary>
		public static IAsyncResult BeginJoinInvited(int maxLocalGamers, AsyncCallback callback, object asyncState)
		{
			return StandInAsyncResult.Start(callback, asyncState, () =>
			{
				AvailableNetworkSession invited = FindInvited();
				if (invited == null)
					throw new NetworkSessionJoinException("No session to join.", NetworkSessionJoinError.SessionNotFound);
				return Join(invited);
			});
		}

		/// <summary>
		/// The joined session; throws NetworkSessionJoinException when there is none, or it is
		/// full or gone.
		/// </summary>
		public static NetworkSession EndJoinInvited(IAsyncResult result)
		{
			return StandInAsyncResult.End<NetworkSession>(result);
		}
		#endregion

		#region Creating and joining:
		static NetworkSession Create(NetworkSessionType type, List<SignedInGamer> localGamers, int maxGamers, int privateGamerSlots, NetworkSessionProperties properties)
		{
			NetworkSession session = new NetworkSession(type, properties, maxGamers, privateGamerSlots, true);
			foreach (SignedInGamer signedIn in localGamers)
			{
				Member member = session.AddMember(signedIn.Gamertag, null);
				LocalNetworkGamer gamer = session.AddLocalGamer(member.Id, signedIn);
				if (session.m_host == null)
					session.m_host = gamer;
			}
			if (type != NetworkSessionType.Local)
				session.Listen();
			lock (g_open) { g_open.Add(session); }
			return session;
		}

		void Listen()
		{
			m_listener = new TcpListener(IPAddress.Loopback, 0);
			m_listener.Start();
			m_port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
			m_created = DateTime.UtcNow.Ticks;
			string dir = AvailableNetworkSession.AdvertDirectory();
			Directory.CreateDirectory(dir);
			m_advertPath = Path.Combine(dir, Environment.ProcessId + "-" + m_port + ".session");
			lock (m_lock) { WriteAdvert(); }
			NetworkLink.StartThread(Accept, "stand-in session host");
		}

		/// <summary>
		/// Rewrites the advert, under m_lock.
		/// </summary>
		void WriteAdvert()
		{
			try
			{
				string temp = m_advertPath + ".tmp";
				File.WriteAllText(temp, AvailableNetworkSession.FormatAdvert(m_type, m_properties, m_host.Gamertag, m_port, m_maxGamers, m_privateGamerSlots, m_members.Count, m_created));
				File.Move(temp, m_advertPath, true);
			}
			catch (IOException)
			{
			}
		}

		/// <summary>
		/// Gives a gamer the next free id from 1 to 254, under m_lock.
		/// </summary>
		Member AddMember(string gamertag, NetworkLink link)
		{
			byte id = m_lastId;
			do
			{
				id = (byte)(id % 254 + 1);
			}
			while (m_members.Exists(m => m.Id == id));
			m_lastId = id;

			Member member = new Member();
			member.Id = id;
			member.Gamertag = gamertag;
			member.Link = link;
			m_members.Add(member);
			return member;
		}

		LocalNetworkGamer AddLocalGamer(byte id, SignedInGamer signedIn)
		{
			LocalNetworkGamer gamer = new LocalNetworkGamer(this, id, signedIn);
			m_localGamers.Add(gamer);
			m_allGamers.Add(gamer);
			m_unannounced.Add(gamer);
			return gamer;
		}

		NetworkGamer AddRemoteGamer(byte id, string gamertag, NetworkLink link)
		{
			NetworkGamer gamer = new NetworkGamer(this, id, gamertag, link);
			m_remoteGamers.Add(gamer);
			m_allGamers.Add(gamer);
			return gamer;
		}

		/// <summary>
		/// The host's accepting thread.
		/// </summary>
		void Accept()
		{
			while (true)
			{
				Socket socket;
				try
				{
					socket = m_listener.AcceptSocket();
				}
				catch (Exception)
				{
					return;
				}
				NetworkLink link = new NetworkLink(socket);
				NetworkLink.StartThread(() => Serve(link), "stand-in session connection");
			}
		}

		/// <summary>
		/// The host's thread for one connection: answers the Hello, queues what arrives and, when
		/// the connection ends, that the gamer left.
		/// </summary>
		void Serve(NetworkLink link)
		{
			byte kind;
			byte[] payload;
			Member member = null;
			if (link.Read(out kind, out payload) && kind == NetworkLink.Hello)
			{
				string gamertag = NetworkLink.Unpack(payload).ReadString();
				lock (m_lock)
				{
					if (!IsDisposed && m_members.Count < m_maxGamers)
					{
						link.Pair();
						member = AddMember(gamertag, link);
						WriteAdvert();
						Enqueue(link, NetworkLink.Joined, NetworkLink.Pack(w => { w.Write(member.Id); w.Write(gamertag); }), NetworkLink.NextOrder());
						link.Send(NetworkLink.Welcome, NetworkLink.Pack(w =>
						{
							w.Write(member.Id);
							w.Write(m_host.Id);
							w.Write(m_members.Count);
							foreach (Member m in m_members)
							{
								w.Write(m.Id);
								w.Write(m.Gamertag);
							}
						}));
					}
				}
				if (member == null)
					link.Send(NetworkLink.Refused, new byte[0]);
			}
			if (member != null)
			{
				link.ReadUntilEnd((k, p, order) => Enqueue(link, k, p, order));
				lock (m_lock)
				{
					m_members.Remove(member);
					if (!IsDisposed)
						WriteAdvert();
					Enqueue(link, NetworkLink.Left, new byte[] { member.Id }, NetworkLink.NextOrder());
				}
			}
			link.Close();
		}

		static NetworkSession Join(AvailableNetworkSession available)
		{
			SignedInGamer signedIn = Gamer.SignedInGamers[PlayerIndex.One];
			NetworkLink link;
			try
			{
				link = NetworkLink.Connect(available.Port);
			}
			catch (Exception)
			{
				throw new NetworkSessionJoinException("The session is gone.", NetworkSessionJoinError.SessionNotFound);
			}
			link.Offer();
			link.Send(NetworkLink.Hello, NetworkLink.Pack(w => w.Write(signedIn.Gamertag)));
			byte kind;
			byte[] payload;
			bool bAnswered = link.ReadAnswer(out kind, out payload);
			link.Withdraw();
			if (!bAnswered || kind != NetworkLink.Welcome)
			{
				link.Close();
				if (bAnswered)
					throw new NetworkSessionJoinException("The session is full.", NetworkSessionJoinError.SessionFull);
				throw new NetworkSessionJoinException("The session did not answer.", NetworkSessionJoinError.SessionNotFound);
			}

			NetworkSession session = new NetworkSession(available.SessionType, available.SessionProperties, available.MaxGamers, available.PrivateGamerSlots, false);
			session.m_hostLink = link;
			session.m_port = available.Port;
			session.m_hostProcessId = available.ProcessId;
			BinaryReader reader = NetworkLink.Unpack(payload);
			byte ownId = reader.ReadByte();
			byte hostId = reader.ReadByte();
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				byte id = reader.ReadByte();
				string gamertag = reader.ReadString();
				NetworkGamer gamer;
				if (id == ownId)
				{
					gamer = session.AddLocalGamer(id, signedIn);
				}
				else
				{
					gamer = session.AddRemoteGamer(id, gamertag, link);
					session.m_unannounced.Add(gamer);
				}
				if (id == hostId)
					session.m_host = gamer;
			}
			session.m_unannounced.Sort((a, b) => a.Id.CompareTo(b.Id));

			NetworkLink.StartThread(() =>
			{
				link.ReadUntilEnd((k, p, order) => session.Enqueue(link, k, p, order));
				session.Enqueue(link, NetworkLink.Closed, new byte[0], NetworkLink.NextOrder());
				link.Close();
			}, "stand-in session connection");
			lock (g_open) { g_open.Add(session); }
			return session;
		}

		void Enqueue(NetworkLink link, byte kind, byte[] payload, long order)
		{
			Incoming item = new Incoming();
			item.Link = link;
			item.Kind = kind;
			item.Payload = payload;
			item.Order = order;
			lock (m_incoming) { m_incoming.Enqueue(item); }
		}
		#endregion

		#region Update and sending:
		/// <summary>
		/// Raises the events and makes the packets from other sessions available, in the order
		/// they were sent when the senders are in this process. It first waits for what a session
		/// in this process has already sent here. Does nothing once disposed.
		/// </summary>
		public void Update()
		{
			if (IsDisposed)
				return;
			foreach (NetworkLink link in Links())
				link.WaitForQueued();

			List<NetworkGamer> unannounced = m_unannounced;
			m_unannounced = new List<NetworkGamer>();
			foreach (NetworkGamer gamer in unannounced)
			{
				if (GamerJoined != null)
					GamerJoined(this, new GamerJoinedEventArgs(gamer));
			}

			List<Incoming> items;
			lock (m_incoming)
			{
				items = new List<Incoming>(m_incoming);
				m_incoming.Clear();
			}
			items.Sort((a, b) => a.Order.CompareTo(b.Order));
			foreach (Incoming item in items)
			{
				if (IsDisposed)
					break;
				Handle(item);
			}
		}

		List<NetworkLink> Links()
		{
			List<NetworkLink> links = new List<NetworkLink>();
			lock (m_lock)
			{
				foreach (Member member in m_members)
				{
					if (member.Link != null)
						links.Add(member.Link);
				}
			}
			if (m_hostLink != null)
				links.Add(m_hostLink);
			return links;
		}

		void Handle(Incoming item)
		{
			BinaryReader reader = NetworkLink.Unpack(item.Payload);
			switch (item.Kind)
			{
				case NetworkLink.Joined:
				{
					byte id = reader.ReadByte();
					string gamertag = reader.ReadString();
					if (FindGamer(id) != null)
						break;
					if (m_bHost)
						SendToRemotes(NetworkLink.Joined, item.Payload, 0);
					NetworkGamer gamer = AddRemoteGamer(id, gamertag, item.Link);
					if (GamerJoined != null)
						GamerJoined(this, new GamerJoinedEventArgs(gamer));
					break;
				}
				case NetworkLink.Left:
				{
					NetworkGamer gamer = FindGamer(reader.ReadByte());
					if (gamer == null || gamer.IsLocal)
						break;
					m_allGamers.Remove(gamer);
					m_remoteGamers.Remove(gamer);
					if (m_bHost)
						SendToRemotes(NetworkLink.Left, item.Payload, 0);
					if (GamerLeft != null)
						GamerLeft(this, new GamerLeftEventArgs(gamer));
					break;
				}
				case NetworkLink.Data:
				{
					byte senderId = reader.ReadByte();
					byte recipientId = reader.ReadByte();
					byte[] data = reader.ReadBytes(item.Payload.Length - 2);
					NetworkGamer sender = FindGamer(senderId);
					foreach (LocalNetworkGamer gamer in m_localGamers)
					{
						if (recipientId == 0 || recipientId == gamer.Id)
							gamer.Deliver(data, sender);
					}
					if (m_bHost)
					{
						foreach (NetworkGamer gamer in m_remoteGamers)
						{
							if (gamer.Id != senderId && (recipientId == 0 || recipientId == gamer.Id))
								gamer.Link.Send(NetworkLink.Data, item.Payload);
						}
					}
					break;
				}
				case NetworkLink.End:
				case NetworkLink.Closed:
					if (!m_bHost && !m_bEnded)
					{
						m_bEnded = true;
						NetworkSessionEndReason reason = item.Kind == NetworkLink.End ? NetworkSessionEndReason.HostEndedSession : NetworkSessionEndReason.Disconnected;
						if (SessionEnded != null)
							SessionEnded(this, new NetworkSessionEndedEventArgs(reason));
					}
					break;
			}
		}

		NetworkGamer FindGamer(byte id)
		{
			foreach (NetworkGamer gamer in m_allGamers)
			{
				if (gamer.Id == id)
					return gamer;
			}
			return null;
		}

		void SendToRemotes(byte kind, byte[] payload, byte recipientId)
		{
			foreach (NetworkGamer gamer in m_remoteGamers)
			{
				if (recipientId == 0 || recipientId == gamer.Id)
					gamer.Link.Send(kind, payload);
			}
		}

		/// <summary>
		/// Local gamers get the packet at once; remote ones over the connection (a joined session
		/// sends everything to the host, which passes it on).
		/// </summary>
		internal void Send(LocalNetworkGamer sender, byte[] data, NetworkGamer recipient)
		{
			foreach (LocalNetworkGamer gamer in m_localGamers)
			{
				if (recipient == null || recipient == gamer)
					gamer.Deliver(data, sender);
			}
			if (IsDisposed || (recipient != null && recipient.IsLocal))
				return;

			byte recipientId = recipient == null ? (byte)0 : recipient.Id;
			byte[] payload = new byte[2 + data.Length];
			payload[0] = sender.Id;
			payload[1] = recipientId;
			data.CopyTo(payload, 2);
			if (m_bHost)
				SendToRemotes(NetworkLink.Data, payload, recipientId);
			else
				m_hostLink.Send(NetworkLink.Data, payload);
		}
		#endregion

		#region Dispose and invites:
		/// <summary>
		/// Deletes the advert and closes the connections: the other sessions see a gamer leave or
		/// the session end on their next update.
		/// </summary>
		public void Dispose()
		{
			lock (m_lock)
			{
				if (IsDisposed)
					return;
				IsDisposed = true;
				try
				{
					if (m_advertPath != null)
						File.Delete(m_advertPath);
				}
				catch (IOException)
				{
				}
			}
			lock (g_open) { g_open.Remove(this); }
			if (m_listener != null)
				m_listener.Stop();
			foreach (NetworkLink link in Links())
			{
				if (m_bHost)
					link.Send(NetworkLink.End, new byte[0]);
				link.EndSending();
			}
		}

		/// <summary>
		/// Disposes the sessions still open in this process (StandIn.Reset).
		/// </summary>
		internal static void DisposeAll()
		{
			List<NetworkSession> open;
			lock (g_open) { open = new List<NetworkSession>(g_open); }
			foreach (NetworkSession session in open)
				session.Dispose();
		}

		static AvailableNetworkSession FindInvited()
		{
			foreach (AvailableNetworkSession available in AvailableNetworkSession.ReadAdverts())
			{
				if (available.ProcessId != Environment.ProcessId)
					return available;
			}
			return null;
		}

		static void RaiseInviteAccepted()
		{
			if (InviteAccepted == null)
				return;
			AvailableNetworkSession invited = FindInvited();
			bool bCurrent = false;
			if (invited != null)
			{
				lock (g_open) { bCurrent = g_open.Exists(s => !s.m_bHost && s.m_port == invited.Port && s.m_hostProcessId == invited.ProcessId); }
			}
			InviteAccepted(null, new InviteAcceptedEventArgs(Gamer.SignedInGamers[PlayerIndex.One], bCurrent));
		}
		#endregion
	}
}
