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
    /// Server push that replaces the player's cover title.
    /// </summary>
    class PtcG2C_CoverDesignationNtf : Protocol
    {
        public TALNEVEX.CoverDesignationNtf Data = new TALNEVEX.CoverDesignationNtf();


        public PtcG2C_CoverDesignationNtf()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0xB2FD;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.CoverDesignationNtf>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.CoverDesignationNtf>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_CoverDesignationNtf.Process(this);
        }
    }

    class Process_PtcG2C_CoverDesignationNtf
    {
        /// <summary>
        /// This looks the document up through XGame's component table, unlike the other handlers,
        /// and the `as` cast gives null if the component is not that type.
        /// </summary>
        public static void Process(PtcG2C_CoverDesignationNtf roPtc)
        {
            (XSingleton<XGame>.singleton.Doc.GetXComponent(XDesignationDocument.uuID) as XDesignationDocument).SetCoverDesignationID(roPtc.Data.designationID, roPtc.Data.desname);
        }
    }
}
