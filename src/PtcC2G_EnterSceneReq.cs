using System.IO;
using ProtoBuf;

namespace XMainClient
{
	/// <summary>
	/// Asks the server to move the player into a scene.
	/// </summary>
	internal class PtcC2G_EnterSceneReq : Protocol
	{
		public TALNEVEX.EnterSceneReq Data = new TALNEVEX.EnterSceneReq();

		public override uint GetProtoType()
		{
			return 41530u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.EnterSceneReq>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.EnterSceneReq>(stream);
		}

		public override void Process()
		{
			// Sent by the client only; the server does not send it back.
		}
	}
}
