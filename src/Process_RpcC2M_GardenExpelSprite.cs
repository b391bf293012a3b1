/*
 * Passes the expel-sprite reply as received to the home plant document's drive-back handler; the
 * request argument is not passed on.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_GardenExpelSprite
    {
        public static void OnReply(TALNEVEX.GardenExpelSpriteArg oArg, TALNEVEX.GardenExpelSpriteRes oRes)
        {
            HomePlantDocument.Doc.OnDriveTroubleMakerBack(oRes);
        }


        public static void OnTimeout(TALNEVEX.GardenExpelSpriteArg oArg)
        {
        }
    }
}
