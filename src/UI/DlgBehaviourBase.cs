using UnityEngine;

namespace XMainClient.UI
{
	internal class DlgBehaviourBase : MonoBehaviour
	{
	}
}
