/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2M_GuildSchoolHallGetRankList.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_GuildSchoolHallGetRankList : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize runs; the reply handler reports a null value with the
        /// ERR_FAILED tip.
        /// </summary>
        public GuildSchoolHallGetRankList_M2C oRes = null;
        public GuildSchoolHallGetRankList_C2M oArg = new GuildSchoolHallGetRankList_C2M();
        public override uint GetRpcType()
        {
            return 52248;
        }
        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<GuildSchoolHallGetRankList_C2M>(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<GuildSchoolHallGetRankList_M2C>(stream);
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2M_GuildSchoolHallGetRankList.OnReply(oArg, oRes);
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GuildSchoolHallGetRankList.OnTimeout( oArg );
        }
    }
}
