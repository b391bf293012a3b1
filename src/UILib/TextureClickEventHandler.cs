/*
 * Callback for a texture click; it receives the texture.
 */
namespace UILib
{
	public delegate void TextureClickEventHandler(IXUITexture texture);
}
