using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The chat bubble over an entity: it shows the line the entity says.
	/// </summary>
	internal class XCharacterShowChatComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCharacterShowChatComponent");

		private GameObject _bubble;

		private IXUILabel _text;

		public override uint ID
		{
			get
			{
				return XCharacterShowChatComponent.uuID;
			}
		}

		// The bubble is made once and hangs from the entity's model.
		public void AttachChatBubble()
		{
			if (this._bubble != null)
			{
				return;
			}
			this._bubble = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("UI/Billboard/ChatBubble");
			this._bubble.name = "ChatBubble";
			XEntity entity = base.Host as XEntity;
			if (entity != null && entity.Ator != null)
			{
				this._bubble.transform.SetParent(entity.Ator.transform);
			}
			this._text = this._bubble.transform.Find("Text").GetComponent("XUILabel") as IXUILabel;
			this._bubble.SetActive(false);
		}

		public void DealWithChat(string text)
		{
			this._text.SetText(text);
			this._bubble.SetActive(true);
		}

		public override void OnDetachFromHost()
		{
			if (this._bubble != null)
			{
				UnityEngine.Object.Destroy(this._bubble);
				this._bubble = null;
			}
			base.OnDetachFromHost();
		}
	}
}
