/*
 * Handles a LeaveSceneNtf. DeSerialize decodes Data, but Process ignores it and only calls
 * OnLeaveScene on the XGame singleton, so none of the payload's fields affect the outcome.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcG2C_LeaveSceneNtf : Protocol
	{
		public LeaveSceneNtf Data = new LeaveSceneNtf();

		public override uint GetProtoType()
		{
			return 49043u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LeaveSceneNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LeaveSceneNtf>(stream);
		}

		public override void Process()
		{
			XSingleton<XGame>.singleton.OnLeaveScene();
		}
	}
}
