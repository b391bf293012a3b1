/*
 * Notice of an incoming random boss team invite. Data is decoded by DeSerialize and encoded by
 * Serialize with protobuf-net, and Process passes this message to
 * Process_PtcM2C_RandomBossTeamInvite. Data starts as an empty instance until decoding replaces
 * it.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class PtcM2C_RandomBossTeamInvite : Protocol
    {
        public TALNEVEX.RandomBossInviteData Data = new TALNEVEX.RandomBossInviteData();
        public override uint GetProtoType()
        {
            return (uint)27670;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossInviteData>(stream, Data);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.Data = Serializer.Deserialize<TALNEVEX.RandomBossInviteData>(stream);
        }

        public override void Process()
        {
            Process_PtcM2C_RandomBossTeamInvite.Process(this);
        }
    }
}
