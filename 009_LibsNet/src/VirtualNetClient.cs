using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Xna.Framework.Net;
using Libs.Net.Shadow;

namespace Libs.Net
{
	/// <summary>
	/// The first byte of each packet between the clients and the server.
	/// </summary>
	internal enum MessageKind : byte
	{
		Hello,		// client to server: model version
		Call,		// client to server: object id, method, arguments
		Welcome,	// server to client: model version, the client's connection id
		Reject,		// server to client: the reason
		State		// server to client: created, updated and deleted objects, then events
	}

	/// <summary>
	/// A player's end of the game's network session: the client that mirrors the server's model
	/// in shadows built through the class factory and, for the player who created the session,
	/// the server itself. Every client, the host's own included, talks to the server through the
	/// session's packets. Update runs it for one frame.
	/// </summary>
	public class VirtualNetClient : IVirtualNet, IDisposable
	{
		#region Member Vars:
		private class Shadow
		{
			public IShadowable Obj;
			public int ClassId;
			public int Size;
		}

		private class ShadowProxy : IShadowProxy
		{
			public VirtualNetClient Client;
			public int ObjectId;

			public void Call(string method, params object[] args)
			{
				Client.SendCall(ObjectId, method, args);
			}
		}

		private class NetGamer : IVirtualGamer
		{
			public NetworkGamer Gamer;

			public byte ConnId { get { return Gamer.Id; } }
			public string Gamertag { get { return Gamer.Gamertag; } }

			public void Disconnect()
			{
			}
		}

		private NetworkSession m_session;
		private IShadowRegistry m_registry;
		private IShadowClassFactory m_factory;
		private IShadowProxyRegistry m_proxies;
		private int m_mainObjectId;
		private VirtualServer m_server;
		private IVirtualNetClientCallback m_callback;
		private bool m_bHelloSent;
		private bool m_bConnected;
		private bool m_bReady;
		private byte m_connId;
		private Dictionary<int, Shadow> m_shadows = new Dictionary<int, Shadow>();
		private Dictionary<int, int> m_classSizes = new Dictionary<int, int>();
		private VirtualNetStats m_stats = new VirtualNetStats();
		private PacketReader m_packetReader = new PacketReader();
		#endregion

		#region Set-up:
		/// <summary>
		/// The session the game runs in; the client owns it from now on and disposes it.
		/// </summary>
		public void SetSession(NetworkSession session)
		{
			m_session = session;
			m_session.SessionEnded += OnSessionEnded;
		}

		/// <summary>
		/// The client's shadow classes and proxies, and the id of the main object whose arrival
		/// makes the connection ready.
		/// </summary>
		public void Configure(IShadowRegistry registry, IShadowClassFactory factory, IShadowProxyRegistry proxies, int mainObjectId)
		{
			m_registry = registry;
			m_factory = factory;
			m_proxies = proxies;
			m_mainObjectId = mainObjectId;
		}

		/// <summary>
		/// Hosts the server in this process, for the session this client set.
		/// </summary>
		public void StartServer(IVirtualServerNotifications notifications, IServer server)
		{
			if (m_session == null)
				throw new InvalidOperationException("The server needs a session.");
			m_server = new VirtualServer(notifications, server, m_session, m_mainObjectId);
		}

		/// <summary>
		/// Attaches the game view: the client says hello to the server on the next Update and
		/// tells the view when the main object has arrived.
		/// </summary>
		public void Connect(IVirtualNetClientCallback callback)
		{
			m_callback = callback;
		}
		#endregion

		#region IVirtualNet Members:
		public VirtualNetStats Stats
		{
			get { return m_stats; }
		}

		public IVirtualGamer FindGamer(byte connId)
		{
			if (m_session != null)
			{
				foreach (NetworkGamer gamer in m_session.AllGamers)
				{
					if (gamer.Id == connId)
						return new NetGamer { Gamer = gamer };
				}
			}
			return null;
		}
		#endregion

		/// <summary>
		/// This client's connection id, once the server has welcomed it.
		/// </summary>
		public byte ConnId
		{
			get { return m_connId; }
		}

		/// <summary>
		/// Runs the session, the server (when hosting) and the client for one frame.
		/// </summary>
		public void Update()
		{
			if (m_session == null)
				return;
			m_session.Update();
			if (m_session == null)
				return;

			LocalNetworkGamer local = m_session.LocalGamers[0];
			while (local.IsDataAvailable)
			{
				NetworkGamer sender;
				local.ReceiveData(m_packetReader, out sender);
				BinaryReader reader = new BinaryReader(new MemoryStream(m_packetReader.ReadBytes(m_packetReader.Length)), Encoding.UTF8);
				MessageKind kind = (MessageKind)reader.ReadByte();
				if (kind == MessageKind.Hello || kind == MessageKind.Call)
				{
					if (m_server != null)
						m_server.OnMessage(sender, reader, kind);
				}
				else
				{
					OnMessage(reader, kind);
				}
			}

			if (m_server != null)
				m_server.Update();

			if (m_callback != null && !m_bHelloSent)
			{
				m_bHelloSent = true;
				Send(m_session, m_session.Host, Message(MessageKind.Hello, w => w.Write(m_factory.ModelVersion)));
			}
		}

		#region Client:
		private void OnMessage(BinaryReader reader, MessageKind kind)
		{
			switch (kind)
			{
				case MessageKind.Welcome:
					reader.ReadInt32();
					m_connId = reader.ReadByte();
					m_bConnected = true;
					break;
				case MessageKind.Reject:
					Disconnected((DisconnectReason)reader.ReadByte());
					break;
				case MessageKind.State:
					if (m_bConnected)
						ApplyState(reader);
					break;
			}
		}

		/// <summary>
		/// Builds the new shadows first, so that references between them resolve, then reads the
		/// states, tells each shadow its state is complete, drops the deleted ones and raises the
		/// events through the client proxies.
		/// </summary>
		private void ApplyState(BinaryReader reader)
		{
			long size = reader.BaseStream.Length;
			int packetNumber = reader.ReadInt32();
			List<KeyValuePair<Shadow, byte[]>> states = new List<KeyValuePair<Shadow, byte[]>>();

			int created = reader.ReadInt32();
			for (int i = 0; i < created; i++)
			{
				int id = reader.ReadInt32();
				int classId = reader.ReadInt32();
				byte[] payload = reader.ReadBytes(reader.ReadInt32());
				Shadow shadow = new Shadow { ClassId = classId };
				shadow.Obj = m_factory.CreateShadow(classId, new ShadowProxy { Client = this, ObjectId = id });
				shadow.Obj.SYS_Tag = new ShadowTag(id, classId);
				m_shadows[id] = shadow;
				states.Add(new KeyValuePair<Shadow, byte[]>(shadow, payload));
			}
			int updated = reader.ReadInt32();
			for (int i = 0; i < updated; i++)
			{
				int id = reader.ReadInt32();
				byte[] payload = reader.ReadBytes(reader.ReadInt32());
				states.Add(new KeyValuePair<Shadow, byte[]>(m_shadows[id], payload));
			}

			foreach (KeyValuePair<Shadow, byte[]> state in states)
			{
				state.Key.Obj.Deserialize(new ShadowReader(state.Value, Resolve));
				state.Key.Size = state.Value.Length;
				int classSize;
				m_classSizes.TryGetValue(state.Key.ClassId, out classSize);
				m_classSizes[state.Key.ClassId] = Math.Max(classSize, state.Value.Length);
			}
			foreach (KeyValuePair<Shadow, byte[]> state in states)
			{
				Libs.Net.Concepts.Shared.IGameState gameState = state.Key.Obj as Libs.Net.Concepts.Shared.IGameState;
				if (gameState != null)
					gameState.DeserializationComplete();
			}

			int deleted = reader.ReadInt32();
			for (int i = 0; i < deleted; i++)
				m_shadows.Remove(reader.ReadInt32());

			int events = reader.ReadInt32();
			for (int i = 0; i < events; i++)
			{
				Shadow source;
				bool known = m_shadows.TryGetValue(reader.ReadInt32(), out source);
				string name = reader.ReadString();
				object[] args = ShadowValues.ReadAll(reader, Resolve);
				ProxyBase proxy = known ? m_proxies.GetProxy(source.ClassId) : null;
				if (proxy != null)
					proxy.InvokeEvent(source.Obj, name, args);
			}

			UpdateStats(packetNumber, created, updated, deleted, size);

			Shadow main;
			if (!m_bReady && m_shadows.TryGetValue(m_mainObjectId, out main))
			{
				m_bReady = true;
				m_callback.OnConnectionReady(m_connId, main.Obj);
			}
		}

		private IShadowable Resolve(int id)
		{
			Shadow shadow;
			return m_shadows.TryGetValue(id, out shadow) ? shadow.Obj : null;
		}

		private void UpdateStats(int packetNumber, int created, int updated, int deleted, long size)
		{
			m_stats.ShadowPacketNumber = packetNumber;
			m_stats.ShadowObjectLastPacketCreated = created;
			m_stats.ShadowObjectLastPacketUpdated = updated;
			m_stats.ShadowObjectLastPacketDeleted = deleted;
			m_stats.PacketSize = size;
			m_stats.ShadowObjectCount = m_shadows.Count;
			m_stats.ShadowClassCount = m_classSizes.Count;
			m_stats.ShadowObjectMemUsed = 0;
			foreach (Shadow shadow in m_shadows.Values)
				m_stats.ShadowObjectMemUsed += shadow.Size;
			m_stats.ShadowClassMemUsed = 0;
			foreach (int classSize in m_classSizes.Values)
				m_stats.ShadowClassMemUsed += classSize;
		}

		private void SendCall(int objectId, string method, object[] args)
		{
			if (m_session == null || !m_bConnected)
				return;
			Send(m_session, m_session.Host, Message(MessageKind.Call, w =>
			{
				w.Write(objectId);
				w.Write(method);
				ShadowValues.WriteAll(w, args, obj => obj != null && obj.SYS_Tag != null ? obj.SYS_Tag.ObjectId : 0);
			}));
		}

		private void OnSessionEnded(object sender, NetworkSessionEndedEventArgs e)
		{
			Disconnected(DisconnectReason.Lost);
		}

		private void Disconnected(DisconnectReason reason)
		{
			m_bConnected = false;
			if (m_callback != null)
				m_callback.OnDisconnected(reason);
		}
		#endregion

		/// <summary>
		/// A packet: the kind, then what the body writes.
		/// </summary>
		internal static byte[] Message(MessageKind kind, Action<BinaryWriter> body)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
			writer.Write((byte)kind);
			body(writer);
			writer.Flush();
			return stream.ToArray();
		}

		/// <summary>
		/// Sends a packet from this machine's gamer to one gamer of the session, reliably and in
		/// order.
		/// </summary>
		internal static void Send(NetworkSession session, NetworkGamer recipient, byte[] data)
		{
			PacketWriter writer = new PacketWriter();
			writer.Write(data);
			session.LocalGamers[0].SendData(writer, SendDataOptions.ReliableInOrder, recipient);
		}

		/// <summary>
		/// Stops the server, if this client hosts it, and ends the session.
		/// </summary>
		public void Dispose()
		{
			if (m_server != null)
			{
				m_server.Dispose();
				m_server = null;
			}
			if (m_session != null)
			{
				m_session.SessionEnded -= OnSessionEnded;
				m_session.Dispose();
				m_session = null;
			}
		}
	}
}
