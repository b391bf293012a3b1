/*
 * Carries an AbsEnterScene request: the caller fills oArg, protobuf-net writes it, the decoded
 * reply lands in oRes, and replies and timeouts go to Process_RpcC2G_AbsEnterScene.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
    class RpcC2G_AbsEnterScene : Rpc
    {
        public AbsEnterSceneArg oArg = new AbsEnterSceneArg();
        public AbsEnterSceneRes oRes = null;

        public override uint GetRpcType()
        {
            return 23463u;
        }

        public override void Serialize(MemoryStream stream)        
        {            
            global::ProtoBuf.Serializer.Serialize(stream, oArg);        
        }
        
	    public override void DeSerialize(MemoryStream stream)
        {            
            oRes = global::ProtoBuf.Serializer.Deserialize<AbsEnterSceneRes>(stream);        
        }
        
	    public override void Process()
        {
            // base.Process runs before the handler, so its work is done before oRes is inspected.
            base.Process();
            Process_RpcC2G_AbsEnterScene.OnReply(oArg, oRes);
        }
        
        /// <summary>
        /// The args parameter is ignored; the handler gets the stored oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_AbsEnterScene.OnTimeout(oArg);
        }
    }
}
