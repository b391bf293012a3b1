/*
 * Outgoing message whose ReqQuestionnaireRewardData body is written and read with protobuf-net.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcC2G_ReqQuestionnaireReward : Protocol
	{
		/// <summary>
		/// Created empty so that Serialize has a body to write even if no field is set.
		/// </summary>
		public ReqQuestionnaireRewardData Data = new ReqQuestionnaireRewardData();

		public override uint GetProtoType()
		{
			return 51001u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ReqQuestionnaireRewardData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ReqQuestionnaireRewardData>(stream);
		}

		public override void Process()
		{
			// The message is only ever sent, so processing it throws.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
