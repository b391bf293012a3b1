/*
 * Document component, registered under a hash of its name, that reports the player's questionnaire
 * choice to the server and keeps a show flag. SendMessage maps the UI choice to a protocol option
 * and sends the request. For a low score it first shows a system tip. For the reward choice it
 * also sends a platform event after the request.
 */
using System.Text;
using XUtliPoolLib;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
    class XQuestionnaireDocument : XDocComponent
    {
        public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XQuestionnaireDocument");

        public override uint ID
        {
            get
            {
                return uuID;
            }
        }
        public static XQuestionnaireDocument Doc
        {
            get
            {
                XQuestionnaireDocument doc = XSingleton<XGame>.singleton.Doc.GetXComponent(uuID) as XQuestionnaireDocument;
                return doc;
            }
        }

        

        protected override void OnReconnected(XReconnectedEventArgs arg)
        {
           
        }

        /// <summary>
        /// Static, so the flag is shared by every instance of the document.
        /// </summary>
        static private bool m_isOnShow = false;
        public void SetOnShow(bool value = true)
        {
            m_isOnShow = value;
        }
        public bool GetOnshow(){
			return m_isOnShow;
		}
        public void SendMessage(QuestionnaireType type)
        {
            // Defaults to ReqReward, so a type not handled by the switch is sent as a reward
            // request.
            var option = QuestionnaireOption.ReqReward;
            switch (type)
            {
                case QuestionnaireType.Reqward:
                    option = QuestionnaireOption.ReqReward;
                    break;
                case QuestionnaireType.CloseWindow:
                    option = QuestionnaireOption.CloseWindow;
                    break;
                case QuestionnaireType.LowScore:
                    {
                        XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("QuestionNaire_Tips"), "fece00");
                        option = QuestionnaireOption.LowScore;
                    }
                    break;
            }
            PtcC2G_ReqQuestionnaireReward proto = new PtcC2G_ReqQuestionnaireReward();
            proto.Data.client_option = option;
            XSingleton<XClientNetwork>.singleton.Send(proto);
            if (type == QuestionnaireType.Reqward)
            {
                XSingleton<XUpdater.XUpdater>.singleton.XPlatform.SendGameExData("Market_Score", "");
            }
        }
    }
}
