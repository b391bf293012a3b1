/*
 * Contract for fetching an image by url and handing the resulting Texture2D to a callback.
 */
using UnityEngine;

namespace XUtliPoolLib
{
	public delegate void ImageDownLoadCallback(Texture2D texture);

	public interface IXImageDownLoadMgr
	{
		void XDownloadImage(string url, ImageDownLoadCallback callback);
	}
}
