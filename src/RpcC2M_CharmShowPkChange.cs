/*
 * Sends an EmptyData argument and decodes the reply as CharmShowPkRes, the same reply type the
 * like requests use, for Process_RpcC2M_CharmShowPkChange.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class RpcC2M_CharmShowPkChange : Rpc
	{
		public EmptyData oArg = new EmptyData();
		/// <summary>
		/// Stays null if no reply is decoded; the timeout path never reads it.
		/// </summary>
		public CharmShowPkRes oRes = null;

		public override uint GetRpcType()
		{
			return 53177u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EmptyData>(stream, this.oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.oRes = Serializer.Deserialize<CharmShowPkRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CharmShowPkChange.OnReply(this.oArg, this.oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CharmShowPkChange.OnTimeout(this.oArg);
		}
	}
}
