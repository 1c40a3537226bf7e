/*
 * Runs VirtualNetClient end to end over XNA sessions kept in a per-test XNA_NET_DIR folder.
 * ServerSide offers a Node graph as the shadow root. ClientSide gets a NodeShadow copy through
 * OnConnectionReady. Frames runs StandIn frames and client updates so that packets move. The tests
 * cover copying of new, changed and removed objects with their shared references, an event going
 * from server to client, a call going from client to server with the caller's connection id,
 * refusal of a different model version, and a second SystemLink session joining and then leaving.
 * Every VirtualNetClient made is kept in m_clients and disposed after the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Libs.Net;
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.LibsNet
{
	/// <summary>
	/// A small replicated model: a node with a value, a link and children, which raises an event
	/// and takes a call.
	/// </summary>
	public class Node : IGameState
	{
		/// <summary>
		/// On the client, a raised OnPing reaches NodeShadow.ProxiedSendOnPing, which is what fills
		/// Pings.
		/// </summary>
		public delegate void DOnPing(object sender, int value);

		public int Value;
		public Node Link;
		public DynamicArrayEx<Node> Children = new DynamicArrayEx<Node>(8);
		public byte LastCaller;
		public int LastPoke;

		public event DOnPing OnPing;

		public ShadowTag SYS_Tag { get; set; }

		public void Ping(int value)
		{
			// OnPing is invoked with no null check, so a handler must already be attached when
			// Ping runs.
			OnPing(this, value);
		}

		/// <summary>
		/// Run on the server with the caller's connection id in front of the call's arguments.
		/// </summary>
		public void Poke(byte connId, int value)
		{
			LastCaller = connId;
			LastPoke = value;
		}

		/// <summary>
		/// Value, Link and Children are written in the same order in which Deserialize reads them;
		/// the two must stay in step.
		/// </summary>
		public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
		{
			writer.Write(Value);
			writer.Write(Link);
			Children.Serialize(writer);
		}

		public void Deserialize(IShadowReader reader)
		{
			reader.Read(out Value);
			reader.Read(out Link);
			Children.Deserialize(reader);
		}

		public void DeserializationComplete()
		{
		}
	}

	/// <summary>
	/// ClientSide.CreateShadow makes this type for every class id, so the main object and all its
	/// children on the client are NodeShadow instances.
	/// </summary>
	public class NodeShadow : Node
	{
		/// <summary>
		/// Set by CreateShadow; the tests use it to call Poke on the server.
		/// </summary>
		public IShadowProxy Proxy;
		public List<int> Pings = new List<int>();

		public void ProxiedSendOnPing(int value)
		{
			Pings.Add(value);
		}
	}

	class ServerSide : IServer, IShadowRegistry, IShadowProxyRegistry
	{
		public Node Root = new Node();
		public List<byte> Connected = new List<byte>();
		/// <summary>
		/// Model version 8, the same as ClientSide's default; a client with 7 is refused.
		/// </summary>
		public int Version = 8;
		ProxyBase m_proxy = new ProxyBase();

		public IShadowable GetShadowRoot() { return Root; }
		public IShadowRegistry GetShadowRegistry() { return this; }
		public IShadowProxyRegistry GetShadowProxyRegistry() { return this; }
		public int GetModelVersion() { return Version; }
		/// <summary>
		/// Connected lists the connection ids of current clients, in the order they connected.
		/// </summary>
		public void OnConnect(IVirtualGamer gamer) { Connected.Add(gamer.ConnId); }
		public void OnDisconnect(IVirtualGamer gamer) { Connected.Remove(gamer.ConnId); }
		public void Update() { }
		/// <summary>
		/// Class id 1 for Node and any subclass of it, and -1 for every other type.
		/// </summary>
		public int GetClassId(Type type) { return typeof(Node).IsAssignableFrom(type) ? 1 : -1; }
		/// <summary>
		/// One ProxyBase serves every class id.
		/// </summary>
		public ProxyBase GetProxy(int classId) { return m_proxy; }
	}

	class ClientSide : IShadowClassFactory, IShadowRegistry, IShadowProxyRegistry, IVirtualNetClientCallback, IVirtualServerNotifications
	{
		public NodeShadow Main;
		public byte ConnId;
		public DisconnectReason? Disconnected;
		public int Version = 8;
		ProxyBase m_proxy = new ProxyBase();

		public int ModelVersion { get { return Version; } }
		/// <summary>
		/// Every class id gives a NodeShadow that carries its proxy.
		/// </summary>
		public IShadowable CreateShadow(int classId, IShadowProxy proxy) { return new NodeShadow { Proxy = proxy }; }
		public int GetClassId(Type type) { return 1; }
		public ProxyBase GetProxy(int classId) { return m_proxy; }
		/// <summary>
		/// Runs only once a connection is ready, so after a refusal Main stays null and ConnId
		/// stays 0.
		/// </summary>
		public void OnConnectionReady(byte connId, object mainObject) { ConnId = connId; Main = (NodeShadow)mainObject; }
		public void OnDisconnected(DisconnectReason reason) { Disconnected = reason; }
		public void OnVersion1ClientDisconnect(string strGamerId) { }
	}

	public class VirtualNetClientTests : IDisposable
	{
		const int MainObjectId = 9;
		List<VirtualNetClient> m_clients = new List<VirtualNetClient>();

		string m_dir = Path.Combine(Path.GetTempPath(), "xna-sessions-" + Guid.NewGuid().ToString("N"));

		public VirtualNetClientTests()
		{
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_dir);
			StandIn.Reset();
		}

		public void Dispose()
		{
			// Clients are disposed before the reset and before the folder is deleted.
			foreach (VirtualNetClient client in m_clients)
				client.Dispose();
			StandIn.Reset();
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		static NetworkSession Create(NetworkSessionType type)
		{
			// Up to 4 gamers and no private slots, with pad One's gamer as the local player.
			IAsyncResult result = NetworkSession.BeginCreate(type, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, 4, 0, new NetworkSessionProperties(), null, null);
			return NetworkSession.EndCreate(result);
		}

		VirtualNetClient Client(NetworkSession session, ClientSide client)
		{
			VirtualNetClient net = new VirtualNetClient();
			m_clients.Add(net);
			net.SetSession(session);
			// ClientSide fills the first three Configure arguments, because it implements the
			// factory and registry interfaces that are needed.
			net.Configure(client, client, client, MainObjectId);
			net.Connect(client);
			return net;
		}

		/// <summary>
		/// Each frame begins a StandIn frame, then updates the clients in the order they were
		/// passed.
		/// </summary>
		static void Frames(int count, params VirtualNetClient[] clients)
		{
			for (int i = 0; i < count; i++)
			{
				StandIn.BeginFrame();
				foreach (VirtualNetClient client in clients)
					client.Update();
			}
		}

		VirtualNetClient Host(ServerSide server, ClientSide client)
		{
			VirtualNetClient net = Client(Create(NetworkSessionType.Local), client);
			// The same client also starts the server, so one session both hosts and receives the
			// copy.
			net.StartServer(client, server);
			return net;
		}

		[Fact]
		public void Graph_CreatedChangedAndShrunk_ArrivesTheSameWithReferences()
		{
			ServerSide server = new ServerSide();
			ClientSide client = new ClientSide();
			Node a = new Node { Value = 1 };
			Node b = new Node { Value = 2, Link = server.Root };
			server.Root.Value = 7;
			server.Root.Children.Add(a);
			server.Root.Children.Add(b);
			server.Root.Link = b;
			VirtualNetClient net = Host(server, client);

			Frames(4, net);
			Assert.NotNull(client.Main);
			Assert.Equal(7, client.Main.Value);
			Assert.Equal(2, client.Main.Children.Count);
			// Root.Link is b (Children[1]), and b.Link is Root, so on the client both links lead
			// to the same shadow objects, not to copies.
			Assert.Same(client.Main.Children[1], client.Main.Link);
			Assert.Same(client.Main, client.Main.Link.Link);
			// Three objects: the root, a and b.
			Assert.Equal(3, net.Stats.ShadowObjectCount);

			a.Value = 11;
			server.Root.Children.Remove(b);
			server.Root.Link = null;
			Frames(2, net);
			Assert.Equal(1, client.Main.Children.Count);
			Assert.Equal(11, client.Main.Children[0].Value);
			Assert.Null(client.Main.Link);
			// Only the root and a remain; b is counted as deleted by the last packet.
			Assert.Equal(2, net.Stats.ShadowObjectCount);
			Assert.Equal(1, net.Stats.ShadowObjectLastPacketDeleted);
		}

		[Fact]
		public void EventAndCall_CrossWithTheCallersConnectionId()
		{
			ServerSide server = new ServerSide();
			ClientSide client = new ClientSide();
			VirtualNetClient net = Host(server, client);
			Frames(4, net);

			server.Root.Ping(5);
			Frames(2, net);
			// The server's Ping(5) reaches the client as a single 5 in Pings.
			Assert.Equal(new List<int> { 5 }, client.Main.Pings);

			// Only 42 is passed; the server's Poke gets the caller's connection id added in front.
			client.Main.Proxy.Call("Poke", 42);
			Frames(2, net);
			Assert.Equal(42, server.Root.LastPoke);
			Assert.Equal(client.ConnId, server.Root.LastCaller);
			Assert.Equal(new List<byte> { client.ConnId }, server.Connected);
		}

		[Fact]
		public void WrongModelVersion_IsRefused()
		{
			ServerSide server = new ServerSide();
			// Version 7 against the server's 8.
			ClientSide client = new ClientSide { Version = 7 };
			VirtualNetClient net = Host(server, client);
			Frames(4, net);

			Assert.Equal(DisconnectReason.OldClientVersion, client.Disconnected);
			Assert.Null(client.Main);
			// The server's OnConnect never ran for the refused client.
			Assert.Empty(server.Connected);
		}

		[Fact]
		public void SecondSession_FindsAndJoinsTheHost_AndLeavesItsSeat()
		{
			ServerSide server = new ServerSide();
			server.Root.Value = 3;
			ClientSide hostClient = new ClientSide();
			VirtualNetClient host = Client(Create(NetworkSessionType.SystemLink), hostClient);
			host.StartServer(hostClient, server);
			Frames(4, host);

			// A search from pad One must find exactly the host's session.
			AvailableNetworkSessionCollection found = NetworkSession.EndFind(NetworkSession.BeginFind(NetworkSessionType.SystemLink, new SignedInGamer[] { Gamer.SignedInGamers[PlayerIndex.One] }, new NetworkSessionProperties(), null, null));
			Assert.Single(found);
			ClientSide remote = new ClientSide();
			VirtualNetClient joined = Client(NetworkSession.EndJoin(NetworkSession.BeginJoin(found[0], null, null)), remote);
			Frames(6, host, joined);

			Assert.NotNull(remote.Main);
			Assert.Equal(3, remote.Main.Value);
			// Each client gets its own connection id.
			Assert.NotEqual(hostClient.ConnId, remote.ConnId);
			Assert.Equal(2, server.Connected.Count);

			joined.Dispose();
			Frames(3, host);
			// Once the joined client is disposed, only the host's client stays connected.
			Assert.Equal(new List<byte> { hostClient.ConnId }, server.Connected);
		}
	}
}
