/*
 * Pairs the cross GVG data request with its reply. Both are protobuf-net encoded, and results and
 * timeouts go to Process_RpcC2M_GetCrossGvgData.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2M_GetCrossGvgData : Rpc
	{
		public GetCrossGvgDataArg oArg = new GetCrossGvgDataArg();
		/// <summary>
		/// Null until DeSerialize runs; the handler passes it on without a null check.
		/// </summary>
		public GetCrossGvgDataRes oRes;

		public override uint GetRpcType(){return 0x8589;//34185;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GetCrossGvgDataArg>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GetCrossGvgDataRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GetCrossGvgData.OnReply(oArg, oRes);
		}

		/// <summary>
		/// The args parameter is unused; this instance's oArg goes to the timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GetCrossGvgData.OnTimeout(oArg);
		}
	}
}
