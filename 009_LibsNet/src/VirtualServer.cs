/*
 * Messages enter through OnMessage: a hello with the matching model version registers a Gamer and
 * welcomes it, and a call from a registered gamer goes to the proxy of the target object's class.
 * Update runs the server, then Replicate, which walks from the root through Visit; the
 * ShadowWriter is built with Visit, so serializing one object queues the objects it refers to. All
 * per-object state lives in m_entries, keyed by object id and shared by Visit, IdOf, Resolve and
 * Forget, and m_tick marks which entries this frame's walk reached. Handlers compiled in Listen
 * add raised events to m_events, which Replicate sends and clears each frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Xna.Framework.Net;
using Libs.Net.Shadow;

namespace Libs.Net
{
	/// <summary>
	/// Runs an IServer for the session's host and replicates its model to the clients: each frame
	/// it walks the object graph from the root (which gets the main object id), through the
	/// references Serialize writes, and sends each client the objects created, the states that
	/// changed and the objects no longer reached, then the events the objects raised. A client
	/// that has just connected gets every object instead. Clients' calls are run through the
	/// class's server proxy, with the caller's connection id.
	/// </summary>
	internal class VirtualServer : IDisposable
	{
		#region Member Vars:
		/// <summary>
		/// One replicated object. Payload is null until the object is first serialized, which is
		/// how Replicate tells a created object from an updated one. SeenTick is the last m_tick in
		/// which the walk reached it. Handlers are kept so Forget can detach them.
		/// </summary>
		private class Entry
		{
			public IShadowable Obj;
			public int ClassId;
			public byte[] Payload;
			public int SeenTick;
			public List<KeyValuePair<EventInfo, Delegate>> Handlers = new List<KeyValuePair<EventInfo, Delegate>>();
		}

		/// <summary>
		/// Holds the Entry rather than its id, so Replicate can drop events whose source was not
		/// reached this frame by checking Source.SeenTick.
		/// </summary>
		private class QueuedEvent
		{
			public Entry Source;
			public string Name;
			public object[] Args;
		}

		private class Gamer : IVirtualGamer
		{
			public VirtualServer Server;
			public NetworkGamer NetGamer;
			/// <summary>
			/// Starts true, so the first Replicate after the welcome sends this gamer the full
			/// snapshot instead of a delta.
			/// </summary>
			public bool NeedsSnapshot = true;

			public byte ConnId { get { return NetGamer.Id; } }
			public string Gamertag { get { return NetGamer.Gamertag; } }

			public void Disconnect()
			{
				Server.Disconnect(this, DisconnectReason.Kicked);
			}
		}

		/// <summary>
		/// Found by name because QueueEvent is private; the handlers Listen compiles call it.
		/// </summary>
		private static readonly MethodInfo g_queueEvent = typeof(VirtualServer).GetMethod("QueueEvent", BindingFlags.NonPublic | BindingFlags.Instance);

		private IServer m_server;
		private IVirtualServerNotifications m_notifications;
		private IShadowRegistry m_registry;
		private IShadowProxyRegistry m_proxies;
		private NetworkSession m_session;
		private int m_mainObjectId;
		/// <summary>
		/// Starts at mainObjectId, so the first object Visit registers (the root, on the first
		/// frame) gets that id. Ids only grow and are not reused.
		/// </summary>
		private int m_nextId;
		private int m_tick;
		/// <summary>
		/// Raised once for each state packet built, so a frame that builds both a snapshot and a
		/// delta numbers them one after the other.
		/// </summary>
		private int m_packetNumber;
		private Dictionary<int, Entry> m_entries = new Dictionary<int, Entry>();
		private List<QueuedEvent> m_events = new List<QueuedEvent>();
		private Dictionary<byte, Gamer> m_gamers = new Dictionary<byte, Gamer>();
		private Queue<IShadowable> m_visit = new Queue<IShadowable>();
		private ShadowWriter m_writer;
		#endregion

		public VirtualServer(IVirtualServerNotifications notifications, IServer server, NetworkSession session, int mainObjectId)
		{
			m_notifications = notifications;
			m_server = server;
			m_registry = server.GetShadowRegistry();
			m_proxies = server.GetShadowProxyRegistry();
			m_session = session;
			m_mainObjectId = mainObjectId;
			m_nextId = mainObjectId;
			m_writer = new ShadowWriter(Visit);
			m_session.GamerLeft += OnGamerLeft;
		}

		#region Messages:
		/// <summary>
		/// A message from a client: its hello or a call.
		/// </summary>
		public void OnMessage(NetworkGamer sender, BinaryReader reader, MessageKind kind)
		{
			if (kind == MessageKind.Hello)
			{
				OnHello(sender, reader.ReadInt32());
			}
			else if (kind == MessageKind.Call)
			{
				Gamer gamer;
				if (!m_gamers.TryGetValue(sender.Id, out gamer))
					return;
				Entry entry;
				// The id, method name and arguments are read in this order whether or not the
				// object is known, to keep the reader in step. Argument ids Resolve cannot find
				// become null.
				bool known = m_entries.TryGetValue(reader.ReadInt32(), out entry);
				string method = reader.ReadString();
				object[] args = ShadowValues.ReadAll(reader, Resolve);
				ProxyBase proxy = known ? m_proxies.GetProxy(entry.ClassId) : null;
				// A call to an unknown object or to a class with no proxy is dropped without a
				// reply.
				if (proxy != null)
					proxy.InvokeCall(entry.Obj, gamer.ConnId, method, args);
			}
		}

		private void OnHello(NetworkGamer sender, int clientVersion)
		{
			int version = m_server.GetModelVersion();
			// A mismatch rejects the client without registering it; the reason names the older
			// side, e.g. client 3 with server 4 gives OldClientVersion.
			if (clientVersion != version)
			{
				if (clientVersion == 1)
					m_notifications.OnVersion1ClientDisconnect(sender.Gamertag);
				Send(sender, Reject(clientVersion < version ? DisconnectReason.OldClientVersion : DisconnectReason.OldServerVersion));
				return;
			}
			// A repeated hello from a gamer already registered is ignored: no second welcome and
			// no second OnConnect.
			if (m_gamers.ContainsKey(sender.Id))
				return;

			Gamer gamer = new Gamer { Server = this, NetGamer = sender };
			m_gamers[sender.Id] = gamer;
			Send(sender, VirtualNetClient.Message(MessageKind.Welcome, w =>
			{
				w.Write(version);
				w.Write(sender.Id);
			}));
			m_server.OnConnect(gamer);
		}

		private void OnGamerLeft(object sender, GamerLeftEventArgs e)
		{
			Gamer gamer;
			// The gamer is removed only if the registered gamer is the same NetworkGamer that
			// left, so a different gamer under the same id is kept.
			if (m_gamers.TryGetValue(e.Gamer.Id, out gamer) && gamer.NetGamer == e.Gamer)
			{
				m_gamers.Remove(e.Gamer.Id);
				m_server.OnDisconnect(gamer);
			}
		}

		private void Disconnect(Gamer gamer, DisconnectReason reason)
		{
			// Remove returns false once the gamer is gone, so the reject and OnDisconnect happen
			// at most once, and a later GamerLeft finds nothing.
			if (!m_gamers.Remove(gamer.ConnId))
				return;
			Send(gamer.NetGamer, Reject(reason));
			m_server.OnDisconnect(gamer);
		}

		private static byte[] Reject(DisconnectReason reason)
		{
			return VirtualNetClient.Message(MessageKind.Reject, w => w.Write((byte)reason));
		}

		private void Send(NetworkGamer recipient, byte[] data)
		{
			VirtualNetClient.Send(m_session, recipient, data);
		}
		#endregion

		#region Replication:
		/// <summary>
		/// Runs the server for a frame, then sends what changed.
		/// </summary>
		public void Update()
		{
			m_server.Update();
			Replicate();
		}

		private void Replicate()
		{
			// Raising the tick first makes every entry's SeenTick stale until the walk reaches it
			// again.
			m_tick++;
			List<Entry> created = new List<Entry>();
			List<Entry> updated = new List<Entry>();
			Visit(m_server.GetShadowRoot());
			// The queue grows while it drains, since each Serialize visits the objects the payload
			// refers to.
			while (m_visit.Count > 0)
			{
				IShadowable obj = m_visit.Dequeue();
				Entry entry = m_entries[obj.SYS_Tag.ObjectId];
				m_writer.Reset();
				obj.Serialize(m_writer, false);
				byte[] payload = m_writer.ToArray();
				// Compared byte for byte: a payload equal to the last one sends nothing for that
				// object.
				if (entry.Payload == null)
					created.Add(entry);
				else if (!Same(entry.Payload, payload))
					updated.Add(entry);
				entry.Payload = payload;
			}

			List<int> deleted = new List<int>();
			foreach (Entry entry in m_entries.Values)
			{
				if (entry.SeenTick != m_tick)
					deleted.Add(entry.Obj.SYS_Tag.ObjectId);
			}
			// Collected first and forgotten afterwards, because Forget removes from m_entries,
			// which cannot change while it is enumerated.
			foreach (int id in deleted)
				Forget(id);

			// Events raised since the last frame are kept only if their source was reached this
			// tick; events of objects just deleted are dropped.
			List<QueuedEvent> events = m_events.FindAll(e => e.Source.SeenTick == m_tick);
			m_events.Clear();

			bool changed = created.Count + updated.Count + deleted.Count + events.Count > 0;
			byte[] delta = null;
			byte[] snapshot = null;
			foreach (Gamer gamer in m_gamers.Values)
			{
				// Built at most once per frame and shared by all new gamers: every current entry
				// as created, with no updates, deletions or events. The delta is likewise built
				// once.
				if (gamer.NeedsSnapshot)
				{
					if (snapshot == null)
						snapshot = StatePacket(new List<Entry>(m_entries.Values), new List<Entry>(), new List<int>(), new List<QueuedEvent>());
					Send(gamer.NetGamer, snapshot);
					gamer.NeedsSnapshot = false;
				}
				else if (changed)
				{
					if (delta == null)
						delta = StatePacket(created, updated, deleted, events);
					Send(gamer.NetGamer, delta);
				}
			}
		}

		private byte[] StatePacket(List<Entry> created, List<Entry> updated, List<int> deleted, List<QueuedEvent> events)
		{
			return VirtualNetClient.Message(MessageKind.State, w => WriteState(w, created, updated, deleted, events));
		}

		private void WriteState(BinaryWriter w, List<Entry> created, List<Entry> updated, List<int> deleted, List<QueuedEvent> events)
		{
			// Layout: packet number, then created (id, class id, length, payload), updated (id,
			// length, payload), deleted ids, and events (source id, name, arguments).
			w.Write(++m_packetNumber);
			w.Write(created.Count);
			foreach (Entry entry in created)
			{
				w.Write(entry.Obj.SYS_Tag.ObjectId);
				w.Write(entry.ClassId);
				w.Write(entry.Payload.Length);
				w.Write(entry.Payload);
			}
			w.Write(updated.Count);
			foreach (Entry entry in updated)
			{
				w.Write(entry.Obj.SYS_Tag.ObjectId);
				w.Write(entry.Payload.Length);
				w.Write(entry.Payload);
			}
			w.Write(deleted.Count);
			foreach (int id in deleted)
				w.Write(id);
			w.Write(events.Count);
			foreach (QueuedEvent e in events)
			{
				w.Write(e.Source.Obj.SYS_Tag.ObjectId);
				w.Write(e.Name);
				// IdOf writes 0 for an argument object that is not replicated, without registering
				// it.
				ShadowValues.WriteAll(w, e.Args, IdOf);
			}
		}

		/// <summary>
		/// The object's id, given to it (and its events listened to) when it is first reached; the
		/// object is walked once per frame. 0 for null or a type that is not replicated.
		/// </summary>
		private int Visit(IShadowable obj)
		{
			if (obj == null)
				return 0;
			Entry entry;
			// A new entry is made when the object has no tag, its id is not known, or the id
			// belongs to a different object.
			if (obj.SYS_Tag == null || !m_entries.TryGetValue(obj.SYS_Tag.ObjectId, out entry) || entry.Obj != obj)
			{
				int classId = m_registry.GetClassId(obj.GetType());
				if (classId < 0)
					return 0;
				entry = new Entry { Obj = obj, ClassId = classId };
				obj.SYS_Tag = new ShadowTag(m_nextId++, classId);
				m_entries[obj.SYS_Tag.ObjectId] = entry;
				Listen(entry);
			}
			// Queued at most once per tick, so cycles in the graph end the walk.
			if (entry.SeenTick != m_tick)
			{
				entry.SeenTick = m_tick;
				m_visit.Enqueue(obj);
			}
			return obj.SYS_Tag.ObjectId;
		}

		/// <summary>
		/// Like Visit but never registers or queues anything; unknown objects give 0.
		/// </summary>
		private int IdOf(IShadowable obj)
		{
			Entry entry;
			if (obj == null || obj.SYS_Tag == null || !m_entries.TryGetValue(obj.SYS_Tag.ObjectId, out entry) || entry.Obj != obj)
				return 0;
			return obj.SYS_Tag.ObjectId;
		}

		private IShadowable Resolve(int id)
		{
			Entry entry;
			return m_entries.TryGetValue(id, out entry) ? entry.Obj : null;
		}

		private void Forget(int id)
		{
			Entry entry = m_entries[id];
			foreach (KeyValuePair<EventInfo, Delegate> handler in entry.Handlers)
				handler.Key.RemoveEventHandler(entry.Obj, handler.Value);
			// Clearing the tag means that if the object is reached again later, Visit gives it a
			// new id and it is sent as created.
			entry.Obj.SYS_Tag = null;
			m_entries.Remove(id);
		}

		private static bool Same(byte[] a, byte[] b)
		{
			return ((ReadOnlySpan<byte>)a).SequenceEqual(b);
		}
		#endregion

		#region Events:
		/// <summary>
		/// Listens to every public event of the object, so that each one raised is sent to the
		/// clients with its arguments.
		/// </summary>
		private void Listen(Entry entry)
		{
			foreach (EventInfo info in entry.Obj.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance))
			{
				MethodInfo invoke = info.EventHandlerType.GetMethod("Invoke");
				// The compiled lambda's body returns nothing, so only void delegates can be
				// matched.
				if (invoke.ReturnType != typeof(void))
					continue;
				ParameterInfo[] parameters = invoke.GetParameters();
				ParameterExpression[] args = new ParameterExpression[parameters.Length];
				Expression[] boxed = new Expression[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					args[i] = Expression.Parameter(parameters[i].ParameterType, parameters[i].Name);
					// Each argument is converted to object, boxing value types, so all fit the
					// object array QueueEvent takes.
					boxed[i] = Expression.Convert(args[i], typeof(object));
				}
				Expression body = Expression.Call(Expression.Constant(this), g_queueEvent,
					Expression.Constant(entry), Expression.Constant(info.Name),
					Expression.NewArrayInit(typeof(object), boxed));
				Delegate handler = Expression.Lambda(info.EventHandlerType, body, args).Compile();
				info.AddEventHandler(entry.Obj, handler);
				// Stored with its EventInfo so Forget can remove exactly this delegate.
				entry.Handlers.Add(new KeyValuePair<EventInfo, Delegate>(info, handler));
			}
		}

		private void QueueEvent(Entry source, string name, object[] args)
		{
			m_events.Add(new QueuedEvent { Source = source, Name = name, Args = args });
		}
		#endregion

		public void Dispose()
		{
			m_session.GamerLeft -= OnGamerLeft;
			// The keys are copied because Forget removes entries.
			foreach (int id in new List<int>(m_entries.Keys))
				Forget(id);
		}
	}
}
