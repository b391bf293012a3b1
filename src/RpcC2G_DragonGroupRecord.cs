/*
 * Wraps the dragon group record call. Serialize writes oArg with protobuf-net, DeSerialize reads
 * the reply into oRes, and Process runs base.Process before passing both to the record processor.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_DragonGroupRecord : Rpc
	{
		/// <summary>
		/// Stays null until DeSerialize assigns it, and the processor passes it on unchecked.
		/// </summary>
		public TALNEVEX.DragonGroupRecordS2C oRes;
		public TALNEVEX.DragonGroupRecordC2S oArg = new TALNEVEX.DragonGroupRecordC2S();

		public override uint GetRpcType()
		{
			return 62181u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.DragonGroupRecordC2S>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.DragonGroupRecordS2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_DragonGroupRecord.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_DragonGroupRecord.OnTimeout(this.oArg);
		}
	}
}
