/*
 * Pairs the guild hall buff list request with its reply. Both are protobuf-net encoded, and
 * results go to Process_RpcC2M_GuildHallGetBuffList.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using ProtoBuf.Meta;

namespace XMainClient
{
	class RpcC2M_GuildHallGetBuffList : Rpc
	{
		public GuildHallGetBuffList_C2M oArg = new GuildHallGetBuffList_C2M();
		/// <summary>
		/// Null until DeSerialize assigns it; the handler checks for null and for its ec field.
		/// </summary>
		public GuildHallGetBuffList_M2C oRes;

		public override uint GetRpcType(){return 0xA127;//41255;
		}

		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize<GuildHallGetBuffList_C2M>(stream, oArg);
		}

		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<GuildHallGetBuffList_M2C>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2M_GuildHallGetBuffList.OnReply(oArg, oRes);
		}

		/// <summary>
		/// Ignores args and passes the stored request to the timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_GuildHallGetBuffList.OnTimeout(oArg);
		}
	}
}
