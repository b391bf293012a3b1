/*
 * Applies the server's scene time to client documents only when the query succeeded and the game
 * is in SyncMode, skipping castle scenes entirely.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_QuerySceneTime
    {
        public static void OnReply(TALNEVEX.QuerySceneTimeArg oArg, TALNEVEX.QuerySceneTimeRes oRes)
        {
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_SUCCESS && XSingleton<XGame>.singleton.SyncMode)
            {
                // Castle wait and fight scenes return here, before any document's time is touched.
                if (XSingleton<XScene>.singleton.SceneType == TALNEVEX.SceneType.SCENE_CASTLE_WAIT || XSingleton<XScene>.singleton.SceneType == TALNEVEX.SceneType.SCENE_CASTLE_FIGHT)
                {
                    return;
                }
                XBattleDocument doc = XSingleton<XGame>.singleton.Doc.XBattleDoc;
                XSpectateSceneDocument specDoc = XSingleton<XGame>.singleton.Doc.XSpectateSceneDoc;
                // A negative time skips both the battle and spectate resets.
                if (oRes.time >= 0)
                {
                    doc.ResetSceneTime(oRes.time);
                    specDoc.ResetSceneTime(oRes.time);
                }

                // The rift document gets the time even when it is negative; for example, time -1
                // in a rift scene skips the resets above but still reaches ResSceneTime.
                if (XSingleton<XScene>.singleton.SceneType == SceneType.SCENE_RIFT)
                {
                    XDocuments.GetSpecificDocument<XRiftDocument>(XRiftDocument.uuID).ResSceneTime(oRes.time);
                }
            }
        }

        public static void OnTimeout(TALNEVEX.QuerySceneTimeArg oArg)
        {

        }
    }
}
