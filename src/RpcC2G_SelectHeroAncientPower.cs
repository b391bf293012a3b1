/*
 * Request object for choosing a hero ancient power. The caller fills oArg and Serialize writes it
 * out; the reply is parsed into oRes. Process or OnTimeout then forwards to the matching static
 * handler.
 */
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	internal class RpcC2G_SelectHeroAncientPower : Rpc
	{
		/// <summary>
		/// Null until DeSerialize assigns the parsed reply.
		/// </summary>
		public TALNEVEX.SelectHeroAncientPowerRes oRes;
		public TALNEVEX.SelectHeroAncientPowerArg oArg = new TALNEVEX.SelectHeroAncientPowerArg();

		public override uint GetRpcType()
		{
			return 7667u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.SelectHeroAncientPowerArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.SelectHeroAncientPowerRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_SelectHeroAncientPower.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			// The timeout handler gets the stored request oArg, not the args parameter.
			Process_RpcC2G_SelectHeroAncientPower.OnTimeout(oArg);
		}
	}
}
