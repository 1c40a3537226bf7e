// Stand-in for the XNA Framework 3.x networking (shared/DESIGN.md §2): the gamers of a session and
// the packets they send. A packet for a local gamer goes straight into its queue; one for a
// remote gamer goes over the session's connection and is queued by NetworkSession.Update.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Net
{
	/// <summary>
	/// A read-only view of a session's gamer list; it follows the list as gamers join and leave.
	/// </summary>
	public class GamerCollection<T> : ReadOnlyCollection<T> where T : Gamer
	{
		internal GamerCollection(List<T> gamers)
			: base(gamers)
		{
		}
	}

	public class NetworkGamer : Gamer
	{
		internal NetworkGamer(NetworkSession session, byte id, string gamertag, NetworkLink link)
			: base(gamertag)
		{
			Session = session;
			Id = id;
			Link = link;
		}

		/// <summary>
		/// Unique in the session while the gamer is in it: 1 for the host's gamer, never 0 or 255.
		/// </summary>
		public byte Id { get; private set; }

		public NetworkSession Session { get; private set; }

		public bool IsLocal { get { return this is LocalNetworkGamer; } }

		public bool IsHost { get { return Session.Host == this; } }

		/// <summary>
		/// The connection that reaches this remote gamer: its own on the host, the host's on a
		/// joined session.
		/// </summary>
		internal NetworkLink Link { get; private set; }
	}

	public class LocalNetworkGamer : NetworkGamer
	{
		struct Packet
		{
			public byte[] Data;
			public NetworkGamer Sender;
		}

		readonly Queue<Packet> m_inbox = new Queue<Packet>();

		internal LocalNetworkGamer(NetworkSession session, byte id, SignedInGamer signedInGamer)
			: base(session, id, signedInGamer.Gamertag, null)
		{
			SignedInGamer = signedInGamer;
		}

		public SignedInGamer SignedInGamer { get; private set; }

		public bool IsDataAvailable { get { return m_inbox.Count > 0; } }

		/// <summary>
		/// Sends the writer's bytes to every gamer in the session, this one included, and empties
		/// the writer.
		/// </summary>
		public void SendData(PacketWriter data, SendDataOptions options)
		{
			Session.Send(this, data.TakeBytes(), null);
		}

		/// <summary>
		/// Sends the writer's bytes to one gamer and empties the writer.
		/// </summary>
		public void SendData(PacketWriter data, SendDataOptions options, NetworkGamer recipient)
		{
			Session.Send(this, data.TakeBytes(), recipient);
		}

		/// <summary>
		/// Puts the oldest packet into the reader, from its start, and returns its length; 0 and a
		/// null sender when there is none.
		/// </summary>
		public int ReceiveData(PacketReader data, out NetworkGamer sender)
		{
			if (m_inbox.Count == 0)
			{
				data.Fill(new byte[0]);
				sender = null;
				return 0;
			}
			Packet packet = m_inbox.Dequeue();
			data.Fill(packet.Data);
			sender = packet.Sender;
			return packet.Data.Length;
		}

		internal void Deliver(byte[] data, NetworkGamer sender)
		{
			Packet packet;
			packet.Data = data;
			packet.Sender = sender;
			m_inbox.Enqueue(packet);
		}
	}

	public class PacketWriter : BinaryWriter
	{
		public PacketWriter()
			: base(new MemoryStream())
		{
		}

		public int Length { get { return (int)BaseStream.Length; } }

		public int Position
		{
			get { return (int)BaseStream.Position; }
			set { BaseStream.Position = value; }
		}

		/// <summary>
		/// The bytes written so far; the writer is empty afterwards.
		/// </summary>
		internal byte[] TakeBytes()
		{
			MemoryStream stream = (MemoryStream)BaseStream;
			byte[] bytes = stream.ToArray();
			stream.SetLength(0);
			return bytes;
		}
	}

	public class PacketReader : BinaryReader
	{
		public PacketReader()
			: base(new MemoryStream())
		{
		}

		public int Length { get { return (int)BaseStream.Length; } }

		public int Position
		{
			get { return (int)BaseStream.Position; }
			set { BaseStream.Position = value; }
		}

		internal void Fill(byte[] data)
		{
			MemoryStream stream = (MemoryStream)BaseStream;
			stream.SetLength(0);
			stream.Write(data, 0, data.Length);
			stream.Position = 0;
		}
	}
}
