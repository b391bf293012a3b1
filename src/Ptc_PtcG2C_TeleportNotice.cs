using System;
using System.Text;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
    class PtcG2C_TeleportNotice : Protocol
    {
        public TALNEVEX.TeleportNoticeState Data = new TALNEVEX.TeleportNoticeState();


        public PtcG2C_TeleportNotice()
        {
        }

        public override UInt32 GetProtoType()
        {
            return 0x6AA9;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.TeleportNoticeState>(stream, Data);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.TeleportNoticeState>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_TeleportNotice.Process(this);
        }
    }

    class Process_PtcG2C_TeleportNotice
    {
        public static void Process(PtcG2C_TeleportNotice roPtc)
        {
            // Notices are ignored until the battle scene is loaded, since BattleMain cannot show
            // them before that.
            if (BattleMain.singleton.IsLoaded())
            {
                if (roPtc.Data.onnotice)
                {
                    string notice = XStringDefineProxy.GetString("LEVEL_ALL_TRANSPORT");
                    // Shows the all-teleport text for 5 seconds; the last argument is passed as 1.
                    BattleMain.singleton.ShowNotice(notice, 5f, Level_Cmd_NoticeType.ShowNotice, 1f);
                }
                else
                {
                    // A notice with onnotice false clears any notice currently shown.
                    BattleMain.singleton.StopNotice();
                }
            }
        }
    }
}
