using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
    /// <summary>
    /// Server notice carrying matching role ids for allies.
    /// </summary>
    class PtcG2C_AllyMatchRoleIDNotify : Protocol
    {
        public TALNEVEX.AllyMatchRoleID Data = new TALNEVEX.AllyMatchRoleID();


        public PtcG2C_AllyMatchRoleIDNotify()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0xA27E;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.AllyMatchRoleID>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.AllyMatchRoleID>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_AllyMatchRoleIDNotify.Process(this);
        }
    }

    class Process_PtcG2C_AllyMatchRoleIDNotify
    {
        public static void Process(PtcG2C_AllyMatchRoleIDNotify roPtc)
        {
            XTeamDocument doc = XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID);
            // Matching info is only applied while the player is in a team, since MyTeam is
            // otherwise not used.
            if (doc.bInTeam)
            {
                doc.MyTeam.OnEntityMatchingInfo(roPtc.Data);
            }
        }
    }
}
