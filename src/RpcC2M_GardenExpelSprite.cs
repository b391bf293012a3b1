/*
 * Pairs a garden expel sprite request with its reply. Serialize writes oArg and DeSerialize fills
 * oRes. Process runs the base Rpc step first, then passes both to
 * Process_RpcC2M_GardenExpelSprite.OnReply, while OnTimeout passes only oArg.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_GardenExpelSprite : Rpc
    {
        public TALNEVEX.GardenExpelSpriteArg oArg = new TALNEVEX.GardenExpelSpriteArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it.
        /// </summary>
        public TALNEVEX.GardenExpelSpriteRes oRes;

        public override uint GetRpcType()
        {
            return 3250;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GardenExpelSpriteRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_GardenExpelSprite.OnReply(oArg, oRes);
        }
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GardenExpelSprite.OnTimeout(oArg);
        }
    }
}
