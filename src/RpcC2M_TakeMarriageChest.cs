/*
 * Wraps the take marriage chest call. The request in oArg, including the index the processor later
 * forwards, is encoded on send and the reply is decoded into oRes. Both reach the processor after
 * base.Process.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_TakeMarriageChest : Rpc
	{
		public TALNEVEX.TakeMarriageChestRes oRes;
		public TALNEVEX.TakeMarriageChestArg oArg = new TALNEVEX.TakeMarriageChestArg();

		public override uint GetRpcType()
		{
			return 38713u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.TakeMarriageChestArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<TALNEVEX.TakeMarriageChestRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_TakeMarriageChest.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// args is unused; only oArg reaches the empty timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_TakeMarriageChest.OnTimeout(this.oArg);
		}
	}
}
