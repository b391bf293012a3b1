/*
 * Asks with an EmptyData argument and decodes the reply as RegionGetRes; its companion
 * RpcC2G_RegionSet sends a RegionArg instead.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2G_RegionGet : Rpc
	{
		public EmptyData oArg = new EmptyData();
		/// <summary>
		/// Null until a reply is decoded, so it is only meaningful by the time Process runs.
		/// </summary>
		public RegionGetRes oRes = null;

		public override uint GetRpcType()
		{
			return 53171u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EmptyData>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<RegionGetRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_RegionGet.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_RegionGet.OnTimeout(this.oArg);
		}
	}
}
