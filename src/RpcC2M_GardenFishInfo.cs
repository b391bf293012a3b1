/*
 * Sends a GardenFishInfoArg and decodes a GardenFishInfoRes, handing both to
 * Process_RpcC2M_GardenFishInfo once base.Process has run.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_GardenFishInfo : Rpc
	{
		public GardenFishInfoArg oArg = new GardenFishInfoArg();

		public GardenFishInfoRes oRes = null;

		public override uint GetRpcType()
		{
			return 70502u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GardenFishInfoArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<GardenFishInfoRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GardenFishInfo.OnReply(this.oArg, this.oRes);
		}

		/// <summary>
		/// The args value is not passed on; the handler receives only oArg.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GardenFishInfo.OnTimeout(this.oArg);
		}
	}
}
