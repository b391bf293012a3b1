/*
 * Pairs a scene time query with its reply: Serialize writes only oArg, DeSerialize builds only
 * oRes, and Process hands both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_QuerySceneTime : Rpc
    {
        public TALNEVEX.QuerySceneTimeArg oArg = new TALNEVEX.QuerySceneTimeArg();
        /// <summary>
        /// Starts as an empty object, so the handler can read errorcode and time without a null
        /// check.
        /// </summary>
        public TALNEVEX.QuerySceneTimeRes oRes = new TALNEVEX.QuerySceneTimeRes();

        public override uint GetRpcType()
        {
            return 39595;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.QuerySceneTimeArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.QuerySceneTimeRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the handler, which may then reset scene times on several
            // documents.
            base.Process();
            Process_RpcC2G_QuerySceneTime.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args; the timeout handler receives the request object as it was sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_QuerySceneTime.OnTimeout(oArg);
        }
    }
}
