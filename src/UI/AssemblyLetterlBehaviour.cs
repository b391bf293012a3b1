/*
 * Caches the close and OK buttons of the letter popup when Unity calls Awake.
 */
using UnityEngine;

using UILib;
using XUtliPoolLib;
using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	internal class AssemblyLetterlBehaviour	: DlgBehaviourBase
	{

		public IXUISprite m_Close;
		public IXUISprite m_OK;
		private void Awake()
		{
			m_Close = this.transform.Find("Bg/Close").GetComponent("XUISprite") as IXUISprite;
			m_OK = this.transform.Find("Bg/OK").GetComponent("XUISprite") as IXUISprite;
		}
	}
}
