/*
 * Caches the friends dialog's close button and binds the row pool to the template at "Bg/List/tpl"
 * when Unity calls Awake.
 */
using UnityEngine;

using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class AssemblyFriendsBehaviour	: DlgBehaviourBase
	{
		public IXUISprite m_Close;

		public XUIPool RankPool = new XUIPool(XSingleton<XGameUI>.singleton.m_uiTool);
		private void Awake()
		{
			m_Close = this.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;

			Transform tplTransform;
			tplTransform = transform.Find("Bg/List/tpl");
			RankPool.SetupPool(tplTransform.parent.gameObject, tplTransform.gameObject, 30, false);
		}
	}
}
