using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// Pooled data object holding an NPC, text, send and exchange button visibility, an exchange
	/// red-dot flag and the two button click handlers.
	/// </summary>
	internal class XFavorParam : XDataBase
	{
		public XNpc Npc;

		public string Text;

		public bool isShowSend;

		public bool isShowExchange;

		public bool isShowExchangeRedpoint;

		public ButtonClickEventHandler sendCallback;

		public ButtonClickEventHandler exchangeCallback;

		/// <summary>
		/// Clears every field, including the callbacks, so a reused instance keeps nothing from its
		/// last use.
		/// </summary>
		public override void Init()
		{
			this.Npc = null;
			this.Text = string.Empty;
			this.isShowSend = false;
			this.isShowExchange = false;
			this.isShowExchangeRedpoint = false;
			this.sendCallback = null;
			this.exchangeCallback = null;
		}

		public override void Recycle()
		{
			// Gives this instance back to the XFavorParam pool for reuse.
			XDataPool<XFavorParam>.Recycle(this);
		}
	}
}
