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
    /// Server push with tower scene state during battle.
    /// </summary>
    class PtcG2C_TowerSceneInfoNtf : Protocol
    {
        public TALNEVEX.TowerSceneInfoData Data = new TALNEVEX.TowerSceneInfoData();


        public PtcG2C_TowerSceneInfoNtf()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x3A64;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.TowerSceneInfoData>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.TowerSceneInfoData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_TowerSceneInfoNtf.Process(this);
        }
    }

    class Process_PtcG2C_TowerSceneInfoNtf
    {
        public static void Process(PtcG2C_TowerSceneInfoNtf roPtc)
        {
            // The whole protocol object goes to the battle document, which reads Data from it.
            XDocuments.GetSpecificDocument<XBattleDocument>(XBattleDocument.uuID).RefreshTowerSceneInfo(roPtc);
        }
    }
}
