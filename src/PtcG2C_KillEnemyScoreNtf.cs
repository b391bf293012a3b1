/*
 * Receives a kill-score notification, decodes its KillEnemyScoreData with protobuf-net, and
 * forwards the score to the battle screen. Process hands off to a static handler that acts only
 * when that dialog is loaded and visible.
 */
using System.IO;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class PtcG2C_KillEnemyScoreNtf : Protocol
    {
        public TALNEVEX.KillEnemyScoreData Data = new TALNEVEX.KillEnemyScoreData();

        public override uint GetProtoType()
        {
            return 50119;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.Data);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            // Replaces the default Data instance with the decoded object rather than filling it.
            this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.KillEnemyScoreData>(stream);
        }

        public override void Process()
        {
            Process_PtcG2C_KillEnemyScoreNtf.Process(this);
        }
    }
    class Process_PtcG2C_KillEnemyScoreNtf
    {
        public static void Process(PtcG2C_KillEnemyScoreNtf roPtc)
        {
            // Both checks must pass; if the dialog is not loaded or is hidden, the score in this
            // message is dropped, not queued.
            if (DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsLoaded()
                && DlgBase<BattleMain, BattleMainBehaviour>.singleton.IsVisible())
            {
                DlgBase<BattleMain, BattleMainBehaviour>.singleton.UpdateKill(roPtc.Data.score);
            }
        }
    }
}
