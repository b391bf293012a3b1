/*
 * Pairs a sweep-tower reward request with its reply: Serialize writes only oArg, and DeSerialize
 * builds only oRes; both are then handed to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_GetSweepTowerReward: Rpc
    {
        public TALNEVEX.GetSweepTowerRewardArg oArg = new TALNEVEX.GetSweepTowerRewardArg();
        /// <summary>
        /// Starts as an empty object rather than null, so the handler can read oRes.error without a
        /// null check.
        /// </summary>
        public TALNEVEX.GetSweepTowerRewardRes oRes = new TALNEVEX.GetSweepTowerRewardRes();

        public override uint GetRpcType()
        {
            return 23703;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GetSweepTowerRewardArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.GetSweepTowerRewardRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler, so anything it does precedes the
            // document update.
            base.Process();
            Process_RpcC2G_GetSweepTowerReward.OnReply(oArg, oRes);
        }

        /// <summary>
        /// The args parameter is ignored, and the timeout handler receives the request as it was
        /// sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GetSweepTowerReward.OnTimeout(oArg);
        }
    }
}
