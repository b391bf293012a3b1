/*
 * A texture widget filled from a path or from a runtime Texture2D, with a click handler.
 */
using UnityEngine;

namespace UILib
{
	public interface IXUITexture : IXUIObject
	{
		void SetTexturePath(string path);

		void SetRuntimeTex(Texture2D tex, bool flag = false);

		void RegisterLabelClickEventHandler(TextureClickEventHandler eventHandler);
	}
}
