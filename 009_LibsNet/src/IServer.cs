using Libs.Net.Shadow;

namespace Libs.Net
{
	/// <summary>
	/// The game's server, hosted by the VirtualNetClient of the player who created the session.
	/// Its model, from the shadow root down, is replicated to every client.
	/// </summary>
	public interface IServer
	{
		IShadowable GetShadowRoot();
		IShadowRegistry GetShadowRegistry();
		IShadowProxyRegistry GetShadowProxyRegistry();

		/// <summary>
		/// A client whose model version differs is turned away.
		/// </summary>
		int GetModelVersion();

		/// <summary>
		/// A gamer's client has connected with the right model version.
		/// </summary>
		void OnConnect(IVirtualGamer gamer);

		/// <summary>
		/// A connected gamer has left the session or was disconnected.
		/// </summary>
		void OnDisconnect(IVirtualGamer gamer);

		/// <summary>
		/// Runs the server for one frame, before its model is replicated.
		/// </summary>
		void Update();
	}

	/// <summary>
	/// A gamer connected to the server.
	/// </summary>
	public interface IVirtualGamer
	{
		/// <summary>
		/// The gamer's id in the session; never 255, which stands for an AI.
		/// </summary>
		byte ConnId { get; }
		string Gamertag { get; }

		/// <summary>
		/// Turns the gamer away from the server (kicked); OnDisconnect follows.
		/// </summary>
		void Disconnect();
	}

	/// <summary>
	/// What the server tells the view that hosts it.
	/// </summary>
	public interface IVirtualServerNotifications
	{
		/// <summary>
		/// A client of the first model version tried to join and was turned away.
		/// </summary>
		void OnVersion1ClientDisconnect(string strGamerId);
	}

	public enum DisconnectReason
	{
		OldClientVersion,
		OldServerVersion,
		Kicked,
		Lost
	}

	/// <summary>
	/// What the client tells the game view attached to it.
	/// </summary>
	public interface IVirtualNetClientCallback
	{
		/// <summary>
		/// The main object has arrived: the game can be shown. connId is this client's own id.
		/// </summary>
		void OnConnectionReady(byte connId, object mainObject);

		/// <summary>
		/// The connection to the server has ended.
		/// </summary>
		void OnDisconnected(DisconnectReason reason);
	}

	/// <summary>
	/// The client's view of the network, for the game's views.
	/// </summary>
	public interface IVirtualNet
	{
		VirtualNetStats Stats { get; }

		/// <returns>The gamer with that id in the session, or null.</returns>
		IVirtualGamer FindGamer(byte connId);
	}

	/// <summary>
	/// Counts of the replication as the client sees it, for the developers' statistics view.
	/// </summary>
	public class VirtualNetStats
	{
		public long ShadowClassCount;
		public long ShadowObjectCount;
		/// <summary>
		/// The sum over the classes of the largest state of an object of that class, in bytes.
		/// </summary>
		public long ShadowClassMemUsed;
		/// <summary>
		/// The sum of the states of all shadows, in bytes.
		/// </summary>
		public long ShadowObjectMemUsed;
		public long ShadowPacketNumber;
		public long ShadowObjectLastPacketCreated;
		public long ShadowObjectLastPacketUpdated;
		public long ShadowObjectLastPacketDeleted;
		public long PacketSize;
	}
}
