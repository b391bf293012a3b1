/*
 * Callback for a press or release; it receives the sprite and a pressed flag.
 */
namespace UILib
{
	public delegate bool SpritePressEventHandler(IXUISprite uiSprite, bool isPressed);
}
