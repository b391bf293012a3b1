/*
 * Defines the unit appearance rpc: the caller fills oArg, the reply is deserialized into oRes, and
 * Process and OnTimeout forward to Process_RpcC2M_GetUnitAppearanceNew.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class RpcC2M_GetUnitAppearanceNew : Rpc
	{
		/// <summary>
		/// The caller must set type before sending; it decides which document receives the reply,
		/// and values outside 1 to 11 are ignored.
		/// </summary>
		public GetUnitAppearanceArg oArg = new GetUnitAppearanceArg();
		public GetUnitAppearanceRes oRes;

		public override uint GetRpcType()
		{
			return 40593u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GetUnitAppearanceArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetUnitAppearanceRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetUnitAppearanceNew.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetUnitAppearanceNew.OnTimeout(oArg);
		}
	}
}
