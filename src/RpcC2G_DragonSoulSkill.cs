/*
 * Client request that uses a dragon soul skill. Serialize encodes oArg, DeSerialize decodes the
 * reply into oRes, and Process runs the base step before calling
 * Process_RpcC2G_DragonSoulSkill.OnReply. The handler reads the skill type back from oArg. A
 * timeout passes only oArg.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_DragonSoulSkill : Rpc
    {
        /// <summary>
        /// Null until DeSerialize assigns the decoded reply.
        /// </summary>
        public TALNEVEX.DragonSoulSkillRes oRes = null;
        public TALNEVEX.DragonSoulSkillArg oArg = new DragonSoulSkillArg();

        public override uint GetRpcType()
        {
            return (uint)(19634);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.DragonSoulSkillArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.DragonSoulSkillRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_DragonSoulSkill.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_DragonSoulSkill.OnTimeout(this.oArg);
        }
    };
}
