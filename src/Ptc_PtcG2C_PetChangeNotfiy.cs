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
    /// Server push when a pet's data changes.
    /// </summary>
    class PtcG2C_PetChangeNotfiy : Protocol
    {
        public TALNEVEX.PetChangeNotfiy Data = new TALNEVEX.PetChangeNotfiy();


        public PtcG2C_PetChangeNotfiy()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x56F8;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.PetChangeNotfiy>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.PetChangeNotfiy>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_PetChangeNotfiy.Process(this);
        }
    }

    class Process_PtcG2C_PetChangeNotfiy
    {
        public static void Process(PtcG2C_PetChangeNotfiy roPtc)
        {
            // The notice is passed through whole, so the pet document decides what changed.
            XDocuments.GetSpecificDocument<XPetDocument>(XPetDocument.uuID).OnPetChange(roPtc.Data);
        }
    }
}
