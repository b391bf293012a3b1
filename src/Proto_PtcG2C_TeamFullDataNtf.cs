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
    /// Server push with the full team state.
    /// </summary>
    class PtcG2C_TeamFullDataNtf : Protocol
    {
        public TALNEVEX.TeamFullDataNtf Data = new TALNEVEX.TeamFullDataNtf();


        public PtcG2C_TeamFullDataNtf()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0xBDEA;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.TeamFullDataNtf>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.TeamFullDataNtf>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_TeamFullDataNtf.Process(this);
        }
    }

    class Process_PtcG2C_TeamFullDataNtf
    {
        public static void Process(PtcG2C_TeamFullDataNtf roPtc)
        {
            // The whole notice goes to the team document, which owns applying it.
            XDocuments.GetSpecificDocument<XTeamDocument>(XTeamDocument.uuID).OnTeamFullDataNotify(roPtc.Data);
        }
    }
}
