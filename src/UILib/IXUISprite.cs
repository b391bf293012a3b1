/*
 * A sprite widget. It exposes its transform, sprite name and size, and can set a sprite with an
 * optional atlas. It also covers colour, greying, fill amount and enabling, and takes handlers for
 * click, press and drag.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUISprite : IXUIObject
	{
		Transform transform { get; }

		string spriteName { get; set; }

		int spriteWidth { get; set; }

		int spriteHeight { get; }

		bool SetSprite(string strSprite, string strAtlas = null, bool flag = false, bool flag2 = false);

		void SetColor(Color color);

		void SetGrey(bool bGrey);

		void SetFillAmount(float amount);

		void SetEnabled(bool bEnabled);

		void MakePixelPerfect();

		void RegisterSpriteClickEventHandler(SpriteClickEventHandler eventHandler);

		void RegisterSpritePressEventHandler(SpritePressEventHandler eventHandler);

		void RegisterSpriteDragEventHandler(SpriteDragEventHandler eventHandler);
	}
}
