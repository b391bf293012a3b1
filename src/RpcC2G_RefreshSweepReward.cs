/*
 * Pairs a sweep reward refresh request with its reply: Serialize writes only oArg, DeSerialize
 * builds only oRes, and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_RefreshSweepReward: Rpc
    {
        public TALNEVEX.RefreshSweepRewardArg oArg = new TALNEVEX.RefreshSweepRewardArg();
        /// <summary>
        /// Starts as an empty object rather than null, so the handler can read error and
        /// refreshResult without a null check.
        /// </summary>
        public TALNEVEX.RefreshSweepRewardRes oRes = new TALNEVEX.RefreshSweepRewardRes();

        public override uint GetRpcType()
        {
            return 38012;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RefreshSweepRewardArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.RefreshSweepRewardRes>(stream);
        }

        public override void Process()
        {
            // The base step runs first; then the handler always forwards the result to the
            // expedition document.
            base.Process();
            Process_RpcC2G_RefreshSweepReward.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and gives the timeout handler the request object as it was sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_RefreshSweepReward.OnTimeout(oArg);
        }
    }
}
