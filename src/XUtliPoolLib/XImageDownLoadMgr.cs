/*
 * Requests are spread over three collections that Update reconciles each frame: _loading holds one
 * running fetch per address, _cache the decoded textures, and _waiting every caller still owed a
 * callback. A request for an address already cached or in flight starts no second fetch, but its
 * callback is still queued. Callbacks therefore never run inside XDownloadImage, only in a later
 * Update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace XUtliPoolLib
{
	/// <summary>
	/// Fetches pictures by address (http or a file path) off the main thread and hands each one, made
	/// a texture, to its callback in a later Update; a picture once fetched is kept by address.
	/// </summary>
	public class XImageDownLoadMgr : MonoBehaviour, IXImageDownLoadMgr
	{
		/// <summary>
		/// One HttpClient shared by all instances, so connections are reused instead of opened per
		/// request.
		/// </summary>
		private static readonly HttpClient _http = new HttpClient();

		private readonly Dictionary<string, Texture2D> _cache = new Dictionary<string, Texture2D>();

		private readonly List<KeyValuePair<string, ImageDownLoadCallback>> _waiting = new List<KeyValuePair<string, ImageDownLoadCallback>>();

		private readonly Dictionary<string, Task<byte[]>> _loading = new Dictionary<string, Task<byte[]>>();

		public void XDownloadImage(string url, ImageDownLoadCallback callback)
		{
			// A null or empty address is dropped: its callback is never queued and never called.
			if (string.IsNullOrEmpty(url))
			{
				return;
			}
			// Repeated requests for one address share a single fetch; each caller is still queued
			// below, so every one of them is called once it finishes.
			if (!this._cache.ContainsKey(url) && !this._loading.ContainsKey(url))
			{
				this._loading[url] = XImageDownLoadMgr.Fetch(url);
			}
			this._waiting.Add(new KeyValuePair<string, ImageDownLoadCallback>(url, callback));
		}

		private static Task<byte[]> Fetch(string url)
		{
			// Only http and https addresses, in any letter case, go over the network; anything
			// else is read as a local file path on a pool thread.
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				return XImageDownLoadMgr._http.GetByteArrayAsync(url);
			}
			return Task.Run(() => File.ReadAllBytes(url));
		}

		private void Update()
		{
			// Walks a copy of the keys because finished entries are removed during the loop.
			foreach (string url in new List<string>(this._loading.Keys))
			{
				Task<byte[]> task = this._loading[url];
				if (!task.IsCompleted)
				{
					continue;
				}
				this._loading.Remove(url);
				// When the bytes decode, LoadImage resizes this 2 by 2 texture to the picture's
				// own size.
				Texture2D texture = new Texture2D(2, 2);
				// Result is read only after RanToCompletion, since a faulted task would throw on
				// it. A failed fetch or undecodable bytes only log a warning; the address isn't
				// cached, so a later request fetches it again.
				if (task.Status == TaskStatus.RanToCompletion && texture.LoadImage(task.Result))
				{
					this._cache[url] = texture;
				}
				else
				{
					XSingleton<XDebug>.singleton.AddWarningLog("image not fetched: ", url);
				}
			}
			// Goes backwards so RemoveAt doesn't shift entries not yet visited. Callers whose
			// fetch is still running stay queued; all others are removed, and only those with a
			// cached texture are called, so a failed fetch drops its callbacks without calling
			// them.
			for (int i = this._waiting.Count - 1; i >= 0; i--)
			{
				string url = this._waiting[i].Key;
				if (this._loading.ContainsKey(url))
				{
					continue;
				}
				ImageDownLoadCallback callback = this._waiting[i].Value;
				this._waiting.RemoveAt(i);
				Texture2D texture;
				if (this._cache.TryGetValue(url, out texture))
				{
					// Every caller of the same address gets the same Texture2D instance.
					callback(texture);
				}
			}
		}
	}
}
