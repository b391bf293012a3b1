/*
 * Hands the world boss state notification to the world boss document: Process fetches
 * XWorldBossDocument by its uuID and passes roPtc.Data to OnWorldBossStateNtf.
 */
using System.Diagnostics;

using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_PtcG2C_WorldBossStateNtf
    {
        public static void Process(PtcG2C_WorldBossStateNtf roPtc)
        {
            XWorldBossDocument doc = XDocuments.GetSpecificDocument<XWorldBossDocument>(XWorldBossDocument.uuID);
            doc.OnWorldBossStateNtf(roPtc.Data);
        }
    }
}
