/*
 * Base dialog behaviour whose constructor registers each instance with the UI manager.
 */
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient.UI.UICommon
{
	internal class DlgBehaviourBase : MonoBehaviour
	{
		public DlgBehaviourBase()
		{
			XSingleton<UIManager>.singleton.AddDialog(this);
		}
	}
}
