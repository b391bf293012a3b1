using UnityEngine;

namespace UILib
{
	// A texture shows either the one loaded from its path or one made at run time; setting one
	// drops the other.
	public class XUITexture : XUIObject, IXUITexture
	{
		private string _texturePath = string.Empty;

		private Texture2D _runtimeTex;

		private TextureClickEventHandler _clickEventHandler;

		public void SetTexturePath(string path)
		{
			this._texturePath = path;
			this._runtimeTex = null;
		}

		// No caller shows what the flag selects; nothing here depends on it.
		public void SetRuntimeTex(Texture2D tex, bool flag = false)
		{
			this._runtimeTex = tex;
			this._texturePath = string.Empty;
		}

		public void RegisterLabelClickEventHandler(TextureClickEventHandler eventHandler)
		{
			this._clickEventHandler = eventHandler;
		}

		// The engine's message for a press.
		private void OnClick()
		{
			if (this._clickEventHandler != null)
			{
				this._clickEventHandler(this);
			}
		}
	}
}
