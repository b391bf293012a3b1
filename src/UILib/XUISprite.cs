using UnityEngine;

namespace UILib
{
	public class XUISprite : XUIObject, IXUISprite
	{
		private string _atlasName = string.Empty;

		private Color _color;

		private bool _grey;

		private float _fillAmount = 1f;

		private bool _enabled = true;

		private SpriteClickEventHandler _clickEventHandler;

		private SpritePressEventHandler _pressEventHandler;

		private SpriteDragEventHandler _dragEventHandler;

		public string spriteName { get; set; } = string.Empty;

		public int spriteWidth { get; set; }

		public int spriteHeight { get; set; }

		// Without an atlas the sprite is looked up in the atlas it has. True when a sprite is set.
		// No caller shows what the two flags select; nothing here depends on them.
		public bool SetSprite(string strSprite, string strAtlas = null, bool flag = false, bool flag2 = false)
		{
			this.spriteName = strSprite;
			if (strAtlas != null)
			{
				this._atlasName = strAtlas;
			}
			return !string.IsNullOrEmpty(strSprite);
		}

		public void SetColor(Color color)
		{
			this._color = color;
		}

		public void SetGrey(bool bGrey)
		{
			this._grey = bGrey;
		}

		public void SetFillAmount(float amount)
		{
			this._fillAmount = amount;
		}

		public void SetEnabled(bool bEnabled)
		{
			this._enabled = bEnabled;
		}

		// Sizing to the art only draws; the art is a blank placeholder here.
		public void MakePixelPerfect()
		{
		}

		public void RegisterSpriteClickEventHandler(SpriteClickEventHandler eventHandler)
		{
			this._clickEventHandler = eventHandler;
		}

		public void RegisterSpritePressEventHandler(SpritePressEventHandler eventHandler)
		{
			this._pressEventHandler = eventHandler;
		}

		public void RegisterSpriteDragEventHandler(SpriteDragEventHandler eventHandler)
		{
			this._dragEventHandler = eventHandler;
		}

		// The engine's messages for a press, a press or release, and a drag; a disabled sprite
		// takes none.
		private void OnClick()
		{
			if (this._enabled && this._clickEventHandler != null)
			{
				this._clickEventHandler(this);
			}
		}

		private void OnPress(bool isPressed)
		{
			if (this._enabled && this._pressEventHandler != null)
			{
				this._pressEventHandler(this, isPressed);
			}
		}

		private void OnDrag(Vector2 delta)
		{
			if (this._enabled && this._dragEventHandler != null)
			{
				this._dragEventHandler(delta);
			}
		}
	}
}
