using UnityEngine;

namespace XMainClient.UI.UICommon
{
	internal class DlgBehaviourBase : MonoBehaviour
	{
	}
}
