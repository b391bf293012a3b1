/*
 * Pairs a guild boss time-left request with its reply: Serialize writes only oArg, DeSerialize
 * builds only oRes, and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2M_getguildbosstimeleft: Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and a null check is the only screening the
        /// reply handler applies.
        /// </summary>
        public TALNEVEX.getguildbosstimeleftRes oRes;
        public TALNEVEX.getguildbosstimeleftArg oArg = new TALNEVEX.getguildbosstimeleftArg();

        public override uint GetRpcType()
        {
            return 25923;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.getguildbosstimeleftArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.getguildbosstimeleftRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply reaches the guild dragon document.
            base.Process();
            Process_RpcC2M_getguildbosstimeleft.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_getguildbosstimeleft.OnTimeout(oArg);
        }
    }
}
