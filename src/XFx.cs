using UnityEngine;

namespace XUtliPoolLib
{
	/// <summary>
	/// A visual effect. Effects are art: this one is a blank placeholder GameObject that keeps
	/// where it plays and whether it is shown.
	/// </summary>
	internal class XFx
	{
		public XFx(string location)
		{
			this.gameObject = new GameObject(location);
		}

		public GameObject gameObject { get; private set; }

		public bool IsPlaying { get; private set; }

		public Vector3 Position { get; set; }

		public void Play(Transform parent, Vector3 offset, Vector3 scale, float speed = 1f, bool follow = false, bool sticky = false)
		{
			this.gameObject.transform.SetParent(parent);
			this.Play();
		}

		public void Play(Transform parent)
		{
			this.Play(parent, Vector3.zero, Vector3.one, 1f, false, false);
		}

		public void Play()
		{
			this.IsPlaying = true;
		}

		public void Stop()
		{
			this.IsPlaying = false;
		}

		public void SetActive(bool active)
		{
			this.gameObject.SetActive(active);
		}

		// Plays on the object given, where it is loaded. The bone and the delay select where on the
		// model and when the effect starts; models are art, so here it starts at once on the object.
		public void Play(XMainClient.XGameObject parent, Vector3 offset, Vector3 scale, float speed, bool follow, bool sticky, string bone, float delay)
		{
			this.Play(parent != null && parent.IsLoaded ? parent.gameObject.transform : null, offset, scale, speed, follow, sticky);
		}

		// The location the effect was made from.
		public string FxName
		{
			get
			{
				return this.gameObject.name;
			}
		}
	}
}
