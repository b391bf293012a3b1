/*
 * Looks up the random boss dialog's widgets once, in Awake, by fixed child paths under Main. It
 * finds the close and help controls, the world, rare and guild boss frames, three tab sprites, and
 * a pool built on the level-two tab template. The fields are public so other code can read them
 * after Awake.
 */
using UnityEngine;
using XUtliPoolLib;
using UILib;

namespace XMainClient
{
	internal class RandomBossBehaviour : XMainClient.UI.UICommon.DlgBehaviourBase
	{
		public IXUIButton m_Help;
		public IXUISprite m_Close;


        public GameObject _randomBossWorldPanel;
        public GameObject _randomBossRarePanel;
        public GameObject _randomBossGuildPanel;


        public IXUISprite m_BossWorldTab;
        public IXUISprite m_BossRareTab;
        public IXUISprite m_BossGuildTab;


        private void Awake()
        {
            m_Close = base.transform.Find("Main/Close").GetComponent<IXUISprite>();
            m_Help = base.transform.Find("Main/Help").GetComponent<IXUIButton>();
            _randomBossWorldPanel = base.transform.Find("Main/RandomWorldBossFrame").gameObject;
            _randomBossRarePanel = base.transform.Find("Main/RandomRareBossFrame").gameObject;
            _randomBossGuildPanel = base.transform.Find("Main/RandomGuildBossFrame").gameObject;

            Transform levelTwoTpl = base.transform.Find("Main/TabList/Panel/Table/LevelTwoTpl");
            // The pool field is created when the object is constructed, so it already exists when
            // Awake configures it here with the template and its parent Table node.
            this.m_levelTwoPool.SetupPool(levelTwoTpl.parent.gameObject, levelTwoTpl.gameObject, 3u, false);

            this.m_BossWorldTab = base.transform.Find("Main/TabList/Panel/Table/LevelOne").GetComponent<IXUISprite>();
            this.m_BossRareTab = base.transform.Find("Main/TabList/Panel/Table/Leveltwo").GetComponent<IXUISprite>();
            this.m_BossGuildTab = base.transform.Find("Main/TabList/Panel/Table/Levelthree").GetComponent<IXUISprite>();
        }


        public XUIPool m_levelTwoPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);

	}
}
