using System.Collections.Generic;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The models that dialogs show in their snapshots: a dialog takes a pool while it is shown and
	/// its dummies live in that pool until it gives the pool back. Where and how large a model shows
	/// in its snapshot is art, which is not drawn here.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _nextPool = 0;

		// count: the dummies the pool is made for.
		public int AllocDummyPool(string user, int count = 1)
		{
			int pool = this._nextPool++;
			this._pools[pool] = new List<XDummy>(count);
			return pool;
		}

		public void ReturnDummyPool(int pool)
		{
			List<XDummy> dummies;
			if (this._pools.TryGetValue(pool, out dummies))
			{
				foreach (XDummy dummy in dummies.ToArray())
				{
					this.DestroyDummy(pool, dummy);
				}
				this._pools.Remove(pool);
			}
		}

		// The dummy given is kept when it already shows that entity, and replaced otherwise. Models
		// are art: the model is a blank placeholder under the snapshot, and its scale is not drawn.
		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy, float scale = 1f)
		{
			if (dummy != null && !dummy.Deprecated && dummy.PresentID == presentID)
			{
				return dummy;
			}
			this.DestroyDummy(pool, dummy);
			XDummy created = new XDummy();
			created.PresentID = presentID;
			created.EngineObject.gameObject = new GameObject("Dummy" + presentID);
			if (snapshot != null)
			{
				created.EngineObject.gameObject.transform.SetParent(snapshot.transform);
			}
			List<XDummy> dummies;
			if (this._pools.TryGetValue(pool, out dummies))
			{
				dummies.Add(created);
			}
			return created;
		}

		public void DestroyDummy(int pool, XDummy dummy)
		{
			if (dummy == null || dummy.Deprecated)
			{
				return;
			}
			dummy.Deprecated = true;
			if (dummy.EngineObject.gameObject != null)
			{
				dummy.EngineObject.gameObject.transform.SetParent(null);
				UnityEngine.Object.Destroy(dummy.EngineObject.gameObject);
				dummy.EngineObject.gameObject = null;
			}
			List<XDummy> dummies;
			if (this._pools.TryGetValue(pool, out dummies))
			{
				dummies.Remove(dummy);
			}
		}

		public void RotateDummy(XDummy dummy, float degree)
		{
			dummy.Rotation += degree;
		}
	}
}
