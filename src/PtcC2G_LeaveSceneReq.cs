using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// Asks the server to take the player out of the current scene.
	/// </summary>
	internal class PtcC2G_LeaveSceneReq : Protocol
	{
		public TALNEVEX.LeaveSceneReq Data = new TALNEVEX.LeaveSceneReq();

		public override uint GetProtoType()
		{
			return 70801u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.LeaveSceneReq>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.LeaveSceneReq>(stream);
		}

		public override void Process()
		{
			// Sent by the client only; the server does not send it back.
		}
	}
}
