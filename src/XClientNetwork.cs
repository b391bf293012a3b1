using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The connection to the game server. A frame is its length (4 bytes, little-endian, of what
	/// follows), the type id (4), the kind (1: notification, request or reply), the Rpc's sequence
	/// number (4) and the message bytes. What arrives is handled on the main thread in Update.
	/// </summary>
	internal class XClientNetwork : XSingleton<XClientNetwork>
	{
		// The setting that names the server, as host:port.
		public const string ServerSetting = "XCLIENT_SERVER";

		public const byte KindNotification = 0;
		public const byte KindRequest = 1;
		public const byte KindReply = 2;

		public const float RpcTimeout = 5f;

		private class PendingRpc
		{
			public Rpc Rpc;
			public float LeftTime;
		}

		private class Frame
		{
			public uint Type;
			public byte Kind;
			public uint Seq;
			public byte[] Data;
		}

		private readonly Dictionary<uint, PendingRpc> _pending = new Dictionary<uint, PendingRpc>();
		private ConcurrentQueue<Frame> _received = new ConcurrentQueue<Frame>();
		private TcpClient _client;
		private NetworkStream _stream;
		private uint _seq = 0u;

		public bool Connected
		{
			get
			{
				return this._client != null && this._client.Connected;
			}
		}

		public bool Connect(string address)
		{
			this.Close();
			int colon = address.LastIndexOf(':');
			try
			{
				this._client = new TcpClient();
				this._client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
			}
			catch (Exception ex)
			{
				XSingleton<XDebug>.singleton.AddErrorLog("connect to ", address, " failed: ", ex.Message);
				this._client = null;
				return false;
			}
			this._stream = this._client.GetStream();
			this.Server = address;
			ConcurrentQueue<Frame> received = new ConcurrentQueue<Frame>();
			this._received = received;
			NetworkStream stream = this._stream;
			Thread reader = new Thread(() => this.Receive(stream, received));
			reader.IsBackground = true;
			reader.Start();
			XSingleton<XDebug>.singleton.AddGreenLog("connected to ", address);
			return true;
		}

		// Connects again to the server of the last connection; the documents then learn of it.
		public bool Reconnect()
		{
			if (string.IsNullOrEmpty(this.Server) || !this.Connect(this.Server))
			{
				return false;
			}
			XSingleton<XGame>.singleton.OnReconnected(new XReconnectedEventArgs());
			return true;
		}

		public void Close()
		{
			if (this._client != null)
			{
				this._client.Close();
				this._client = null;
				this._stream = null;
			}
			this._pending.Clear();
		}

		public bool Send(Protocol protocol)
		{
			MemoryStream ms = new MemoryStream();
			protocol.Serialize(ms);
			return this.Write(protocol.GetProtoType(), KindNotification, 0u, ms.ToArray());
		}

		public bool Send(Rpc rpc)
		{
			MemoryStream ms = new MemoryStream();
			rpc.Serialize(ms);
			this._seq += 1u;
			this._pending[this._seq] = new PendingRpc
			{
				Rpc = rpc,
				LeftTime = RpcTimeout
			};
			return this.Write(rpc.GetRpcType(), KindRequest, this._seq, ms.ToArray());
		}

		public void Update(float fDeltaT)
		{
			Frame frame;
			while (this._received.TryDequeue(out frame))
			{
				this.Dispatch(frame);
			}
			List<uint> expired = new List<uint>();
			foreach (KeyValuePair<uint, PendingRpc> pair in this._pending)
			{
				pair.Value.LeftTime -= fDeltaT;
				if (pair.Value.LeftTime <= 0f)
				{
					expired.Add(pair.Key);
				}
			}
			foreach (uint seq in expired)
			{
				Rpc rpc = this._pending[seq].Rpc;
				this._pending.Remove(seq);
				rpc.OnTimeout(null);
			}
		}

		private void Dispatch(Frame frame)
		{
			if (frame.Kind == KindReply)
			{
				PendingRpc pending;
				// A reply after its timeout finds nothing here and is dropped.
				if (!this._pending.TryGetValue(frame.Seq, out pending))
				{
					return;
				}
				this._pending.Remove(frame.Seq);
				pending.Rpc.DeSerialize(new MemoryStream(frame.Data));
				pending.Rpc.Process();
				return;
			}
			Protocol protocol = Protocol.GetProtocol(frame.Type);
			if (protocol == null)
			{
				XSingleton<XDebug>.singleton.AddWarningLog("no protocol registered for type ", frame.Type.ToString());
				return;
			}
			protocol.DeSerialize(new MemoryStream(frame.Data));
			protocol.Process();
		}

		private bool Write(uint type, byte kind, uint seq, byte[] data)
		{
			if (this._stream == null)
			{
				XSingleton<XDebug>.singleton.AddWarningLog("not connected, message dropped: ", type.ToString());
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
				this._stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
			catch (IOException ex)
			{
				XSingleton<XDebug>.singleton.AddErrorLog("send failed: ", ex.Message);
				return false;
			}
			return true;
		}

		private void Receive(NetworkStream stream, ConcurrentQueue<Frame> received)
		{
			BinaryReader reader = new BinaryReader(stream);
			try
			{
				while (true)
				{
					uint length = reader.ReadUInt32();
					Frame frame = new Frame();
					frame.Type = reader.ReadUInt32();
					frame.Kind = reader.ReadByte();
					frame.Seq = reader.ReadUInt32();
					frame.Data = reader.ReadBytes((int)length - 9);
					received.Enqueue(frame);
				}
			}
			catch (Exception)
			{
				// The connection closed.
			}
		}

		// The server the client is connected to, as the setting names it.
		public string Server { get; private set; }

		// The id of the game server the role plays on; the login names it.
		public uint ServerID { get; set; }
	}
}
