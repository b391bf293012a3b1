/*
 * Callback for a sprite click; it receives the sprite.
 */
namespace UILib
{
	public delegate void SpriteClickEventHandler(IXUISprite uiSprite);
}
