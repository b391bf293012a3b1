/*
 * Flags the questionnaire for display when the server pushes one, except on iPhone players or when
 * the current language area is not JP; in those cases the notice is dropped.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_PtcG2C_PushQuestionnaireNtf
    {
        public static void Process(PtcG2C_PushQuestionnaireNtf roPtc)
        {
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
            {
                return;
            }

            if (XSingleton<XLanguageSettingHelper>.singleton.CurrentArea != XLanguageSettingHelper.Area.JP)
            {
                return;
            }

            XQuestionnaireDocument.Doc.SetOnShow(true);
        }
    }
}
