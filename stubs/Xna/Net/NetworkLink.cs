// Stand-in for the XNA Framework 3.x networking (shared/DESIGN.md §2): the TCP connection between
// a session's host and a joined session, on 127.0.0.1. Not part of XNA.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Microsoft.Xna.Framework.Net
{
	/// <summary>
	/// One end of a connection. A frame is a four-byte payload length, a kind byte and the payload;
	/// frames arrive in the order sent. Each frame read gets an order number, process-wide, by
	/// which NetworkSession.Update handles what arrived from several connections. When both ends
	/// live in this process they are paired: a frame is numbered when sent and counted on the
	/// receiving end until that end's reader has queued it, so that Update can wait for what is
	/// already on its way. Sessions in one process then see each other's packets on their next
	/// update, in the order they were sent, whatever the threads do.
	/// </summary>
	internal class NetworkLink
	{
		/// <summary>Joiner to host: the joining gamertag.</summary>
		public const byte Hello = 1;
		/// <summary>Host to joiner: the joiner's id, the host's id, the gamer count, then each gamer's id and gamertag.</summary>
		public const byte Welcome = 2;
		/// <summary>Host to joiner: the session is full.</summary>
		public const byte Refused = 3;
		/// <summary>A gamer's id and gamertag.</summary>
		public const byte Joined = 4;
		/// <summary>A gamer's id.</summary>
		public const byte Left = 5;
		/// <summary>Sender id, recipient id (0 for all), then the packet.</summary>
		public const byte Data = 6;
		/// <summary>Host to joiner: the host ended the session.</summary>
		public const byte End = 7;
		/// <summary>Never sent: queued by a joiner's reader when the connection is lost.</summary>
		public const byte Closed = 8;

		const int WaitMilliseconds = 5000;

		static readonly Dictionary<long, NetworkLink> g_offered = new Dictionary<long, NetworkLink>();
		static long g_order = 0;

		readonly Socket m_socket;
		readonly NetworkStream m_stream;
		readonly object m_sendLock = new object();
		volatile NetworkLink m_peer;
		int m_unread;
		readonly Queue<long> m_sentOrders = new Queue<long>();
		volatile bool m_bClosed;
		long m_offerKey;

		public NetworkLink(Socket socket)
		{
			m_socket = socket;
			m_socket.NoDelay = true;
			m_stream = new NetworkStream(socket, true);
		}

		/// <summary>
		/// Connects a joiner to the host listening on the port; throws SocketException when
		/// nobody listens there.
		/// </summary>
		public static NetworkLink Connect(int port)
		{
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				socket.Connect(IPAddress.Loopback, port);
			}
			catch (Exception)
			{
				socket.Close();
				throw;
			}
			return new NetworkLink(socket);
		}

		public static void StartThread(ThreadStart body, string name)
		{
			Thread thread = new Thread(body);
			thread.IsBackground = true;
			thread.Name = name;
			thread.Start();
		}

		public static byte[] Pack(Action<BinaryWriter> write)
		{
			MemoryStream stream = new MemoryStream();
			using (BinaryWriter writer = new BinaryWriter(stream))
				write(writer);
			return stream.ToArray();
		}

		public static BinaryReader Unpack(byte[] payload)
		{
			return new BinaryReader(new MemoryStream(payload));
		}

		/// <summary>
		/// The next order number, for what a session queues itself.
		/// </summary>
		public static long NextOrder()
		{
			return Interlocked.Increment(ref g_order);
		}

		#region Pairing:
		static long Key(int joinerPort, int hostPort)
		{
			return ((long)joinerPort << 16) | (uint)hostPort;
		}

		/// <summary>
		/// Called by a joiner before it says Hello: lets a host in this process pair with it.
		/// </summary>
		public void Offer()
		{
			m_offerKey = Key(((IPEndPoint)m_socket.LocalEndPoint).Port, ((IPEndPoint)m_socket.RemoteEndPoint).Port);
			lock (g_offered) { g_offered[m_offerKey] = this; }
		}

		/// <summary>
		/// Called by a joiner once it is answered.
		/// </summary>
		public void Withdraw()
		{
			lock (g_offered)
			{
				NetworkLink offered;
				if (g_offered.TryGetValue(m_offerKey, out offered) && offered == this)
					g_offered.Remove(m_offerKey);
			}
		}

		/// <summary>
		/// Called by the host on a Hello, before it answers: pairs with the joiner's end if that
		/// is in this process.
		/// </summary>
		public void Pair()
		{
			long key = Key(((IPEndPoint)m_socket.RemoteEndPoint).Port, ((IPEndPoint)m_socket.LocalEndPoint).Port);
			lock (g_offered)
			{
				NetworkLink joiner;
				if (g_offered.TryGetValue(key, out joiner))
				{
					g_offered.Remove(key);
					joiner.m_peer = this;
					m_peer = joiner;
				}
			}
		}
		#endregion

		#region Sending and reading:
		/// <summary>
		/// Sends a frame; does nothing once the connection is lost.
		/// </summary>
		public void Send(byte kind, byte[] payload)
		{
			byte[] frame = new byte[5 + payload.Length];
			BitConverter.GetBytes(payload.Length).CopyTo(frame, 0);
			frame[4] = kind;
			payload.CopyTo(frame, 5);
			lock (m_sendLock)
			{
				NetworkLink peer = m_peer;
				if (peer != null)
				{
					lock (peer.m_sentOrders) { peer.m_sentOrders.Enqueue(NextOrder()); }
					Interlocked.Increment(ref peer.m_unread);
				}
				try
				{
					m_stream.Write(frame, 0, frame.Length);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Sends no more: the other end reads to the end of the stream and closes, and then this
		/// end's reader does.
		/// </summary>
		public void EndSending()
		{
			lock (m_sendLock)
			{
				NetworkLink peer = m_peer;
				if (peer != null)
					Interlocked.Increment(ref peer.m_unread);
				try
				{
					m_socket.Shutdown(SocketShutdown.Send);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Reads one frame; false at the end of the stream or when the connection is lost.
		/// </summary>
		public bool Read(out byte kind, out byte[] payload)
		{
			kind = 0;
			payload = null;
			try
			{
				byte[] head = new byte[5];
				m_stream.ReadExactly(head, 0, head.Length);
				payload = new byte[BitConverter.ToInt32(head, 0)];
				m_stream.ReadExactly(payload, 0, payload.Length);
				kind = head[4];
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads for the joiner's answer, giving up after a while.
		/// </summary>
		public bool ReadAnswer(out byte kind, out byte[] payload)
		{
			m_socket.ReceiveTimeout = WaitMilliseconds;
			bool read = Read(out kind, out payload);
			m_socket.ReceiveTimeout = 0;
			if (read)
			{
				ReceivedOrder();
				Received();
			}
			return read;
		}

		/// <summary>
		/// Hands each frame and its order number to the action until the stream ends; runs on the
		/// reading thread. The caller queues what the loss means and then calls Close.
		/// </summary>
		public void ReadUntilEnd(Action<byte, byte[], long> onFrame)
		{
			byte kind;
			byte[] payload;
			while (Read(out kind, out payload))
			{
				onFrame(kind, payload, ReceivedOrder());
				Received();
			}
		}

		/// <summary>
		/// The order number of the frame just read: given when sent if paired, else now.
		/// </summary>
		long ReceivedOrder()
		{
			if (m_peer != null)
			{
				lock (m_sentOrders) { return m_sentOrders.Dequeue(); }
			}
			return NextOrder();
		}

		void Received()
		{
			if (m_peer != null)
				Interlocked.Decrement(ref m_unread);
		}

		/// <summary>
		/// Waits until every frame that a paired end has sent here is queued, or this end is
		/// closed.
		/// </summary>
		public void WaitForQueued()
		{
			SpinWait.SpinUntil(() => m_bClosed || Volatile.Read(ref m_unread) <= 0, WaitMilliseconds);
		}

		public void Close()
		{
			m_bClosed = true;
			try
			{
				m_stream.Dispose();
			}
			catch (Exception)
			{
			}
		}
		#endregion
	}
}
