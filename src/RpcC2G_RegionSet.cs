/*
 * Sends the RegionArg held in oArg and decodes a RegionRes, passing both to
 * Process_RpcC2G_RegionSet after base.Process runs.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_RegionSet : Rpc
	{
		/// <summary>
		/// Created here; callers set its fields before the request is serialized.
		/// </summary>
		public RegionArg oArg = new RegionArg();
		public RegionRes oRes = null;

		public override uint GetRpcType()
		{
			return 53172u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<RegionArg>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<RegionRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_RegionSet.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_RegionSet.OnTimeout(this.oArg);
		}
	}
}
