using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    /// <summary>
    /// Server push with experience recovery data.
    /// </summary>
    class PtcG2C_ExpFindBackNtf : Protocol
    {
        public TALNEVEX.ExpFindBackData Data = new TALNEVEX.ExpFindBackData();


        public PtcG2C_ExpFindBackNtf()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x1345;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.ExpFindBackData>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ExpFindBackData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_ExpFindBackNtf.Process(this);
        }
    }

    class Process_PtcG2C_ExpFindBackNtf
    {
        public static void Process(PtcG2C_ExpFindBackNtf roPtc)
        {
            // The whole protocol object is passed, not just Data, so the document reads
            // roPtc.Data.
            XFindExpDocument.Doc.OnGetExpInfo(roPtc);
        }
    }
}
