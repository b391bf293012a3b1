/*
 * RPC wrapper for the create-or-join guild request, typed 13871. It sends oArg, whose iscreate
 * flag later steers the handler, decodes the reply into oRes, and runs base processing first.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2M_CreateOrEnterGuild
    internal class RpcC2M_CreateOrEnterGuild : Rpc
    {
        /// <summary>
        /// Null until a reply is decoded; the handler reports a null reply through a system tip and
        /// stops.
        /// </summary>
        public CreateOrJoinGuildRes oRes;
        public CreateOrJoinGuild oArg = new CreateOrJoinGuild();
        public override uint GetRpcType()
        {
            return 13871u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<CreateOrJoinGuild>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<CreateOrJoinGuildRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_CreateOrEnterGuild.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_CreateOrEnterGuild.OnTimeout(oArg);
        }
    }
}
