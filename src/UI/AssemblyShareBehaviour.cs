/*
 * Caches the share dialog's close sprite, Facebook and Twitter buttons, and code, name and server
 * labels by looking up fixed child paths under Bg when the component wakes, so the dialog can
 * reach them afterwards.
 */
using UnityEngine;
using UILib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
    internal class AssemblyShareBehaviour : DlgBehaviourBase
    {
        public IXUISprite m_Close;
        public IXUILabel m_Code;
        public IXUILabel m_Name;
        public IXUILabel m_Server;
        public IXUIButton TwitterShare;
        public IXUIButton FacebookShare;
        private void Awake()
        {
            // The close sprite is looked up by component type name and cast with as, so it is null
            // if that component is not an IXUISprite.
            m_Close = transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;
            FacebookShare = transform.Find("Bg/FBShareBtn").GetComponent<IXUIButton>();
            TwitterShare = transform.Find("Bg/twitterShareBtn").GetComponent<IXUIButton>();
            m_Code = transform.Find("Bg/Code").GetComponent<IXUILabel>();
            m_Name = transform.Find("Bg/Name").GetComponent<IXUILabel>();
            m_Server = transform.Find("Bg/Server").GetComponent<IXUILabel>();

        }
    }
}
