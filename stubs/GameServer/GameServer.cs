// Stand-in for the game's server, not a rebuilt one: it listens on loopback, speaks the client's
// frame (length, type id, kind, Rpc sequence number, message bytes), records every frame it
// receives, answers a request only with a reply queued for that request's type, and pushes a
// notification when told.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	public class ReceivedFrame
	{
		public uint Type;
		public byte Kind;
		public uint Seq;
		public byte[] Data;
	}

	public class GameServer : IDisposable
	{
		public const byte KindNotification = 0;
		public const byte KindRequest = 1;
		public const byte KindReply = 2;

		private readonly TcpListener listener;
		private readonly ConcurrentDictionary<uint, ConcurrentQueue<byte[]>> replies = new ConcurrentDictionary<uint, ConcurrentQueue<byte[]>>();
		private readonly List<ReceivedFrame> received = new List<ReceivedFrame>();
		private readonly object sendLock = new object();
		private NetworkStream client;

		public GameServer(int port)
		{
			this.listener = new TcpListener(IPAddress.Loopback, port);
			this.listener.Start();
			Thread accept = new Thread(this.Accept);
			accept.IsBackground = true;
			accept.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
		}

		public Action<ReceivedFrame> OnReceived;

		public List<ReceivedFrame> Received
		{
			get
			{
				lock (this.received)
				{
					return new List<ReceivedFrame>(this.received);
				}
			}
		}

		public void QueueReply(uint rpcType, byte[] data)
		{
			this.replies.GetOrAdd(rpcType, t => new ConcurrentQueue<byte[]>()).Enqueue(data);
		}

		// Answers a request already received, whatever was queued.
		public bool ReplyTo(ReceivedFrame request, byte[] data)
		{
			return this.Write(request.Type, KindReply, request.Seq, data);
		}

		public bool Push(uint ptcType, byte[] data)
		{
			return this.Write(ptcType, KindNotification, 0u, data);
		}

		// Waits until a frame of the given type has come in, or the time runs out.
		public ReceivedFrame WaitFor(uint type, int milliseconds)
		{
			DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
			while (DateTime.UtcNow < end)
			{
				foreach (ReceivedFrame frame in this.Received)
				{
					if (frame.Type == type)
					{
						return frame;
					}
				}
				Thread.Sleep(10);
			}
			return null;
		}

		public bool WaitForClient(int milliseconds)
		{
			DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
			while (this.client == null && DateTime.UtcNow < end)
			{
				Thread.Sleep(10);
			}
			return this.client != null;
		}

		public void Dispose()
		{
			this.listener.Stop();
			if (this.client != null)
			{
				this.client.Close();
			}
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient tcp = this.listener.AcceptTcpClient();
					// Taken here: a client closed before the reader thread starts would make the
					// thread's own GetStream throw. A client already gone is let go, and the
					// next one is waited for.
					NetworkStream stream;
					try
					{
						stream = tcp.GetStream();
					}
					catch (Exception ex) when (ex is InvalidOperationException || ex is ObjectDisposedException || ex is IOException || ex is SocketException)
					{
						tcp.Close();
						continue;
					}
					this.client = stream;
					Thread reader = new Thread(() => this.Read(stream));
					reader.IsBackground = true;
					reader.Start();
				}
			}
			catch (Exception ex) when (ex is SocketException || ex is InvalidOperationException || ex is ObjectDisposedException)
			{
				// The listener stopped.
			}
		}

		private void Read(NetworkStream stream)
		{
			try
			{
				// Made inside the try: a client closed before this thread starts leaves a stream
				// that can no longer be read.
				BinaryReader reader = new BinaryReader(stream);
				while (true)
				{
					uint length = reader.ReadUInt32();
					ReceivedFrame frame = new ReceivedFrame();
					frame.Type = reader.ReadUInt32();
					frame.Kind = reader.ReadByte();
					frame.Seq = reader.ReadUInt32();
					frame.Data = reader.ReadBytes((int)length - 9);
					lock (this.received)
					{
						this.received.Add(frame);
					}
					if (this.OnReceived != null)
					{
						this.OnReceived(frame);
					}
					ConcurrentQueue<byte[]> queue;
					byte[] reply;
					if (frame.Kind == KindRequest && this.replies.TryGetValue(frame.Type, out queue) && queue.TryDequeue(out reply))
					{
						this.Write(frame.Type, KindReply, frame.Seq, reply);
					}
				}
			}
			catch (Exception)
			{
				// The client went away.
			}
		}

		private bool Write(uint type, byte kind, uint seq, byte[] data)
		{
			NetworkStream stream = this.client;
			if (stream == null)
			{
				return false;
			}
			MemoryStream ms = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(ms);
			writer.Write((uint)(9 + data.Length));
			writer.Write(type);
			writer.Write(kind);
			writer.Write(seq);
			writer.Write(data);
			try
			{
				lock (this.sendLock)
				{
					stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
				}
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException || ex is SocketException)
			{
				// The client went away.
				return false;
			}
			return true;
		}
	}
}
