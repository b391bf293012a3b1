using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The models that dialogs show in their snapshots: a dialog takes a pool while it is shown and
	/// its dummies live in that pool until it gives the pool back.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _nextPool = 0;

		// No caller shows what happens past count; a pool holds the models made from it.
		public int AllocDummyPool(string user, int count = 1)
		{
			int pool = this._nextPool++;
			this._pools[pool] = new List<XDummy>();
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
		// are art: the model is a blank placeholder under the snapshot.
		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy)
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

		/// <summary>
		/// The role's model wearing the outlook's display fashions, shown in the avatar widget; a
		/// model of the pool that is passed in is dressed again instead of a new one made.
		/// </summary>
		public XDummy CreateCommonRoleDummy(int pool, ulong roleID, uint profession, OutLook outlook, IUIDummy snapshot, XDummy replace)
		{
			List<XDummy> dummies;
			if (!this._pools.TryGetValue(pool, out dummies))
			{
				return null;
			}
			XDummy dummy = replace;
			if (dummy == null || !dummies.Contains(dummy))
			{
				dummy = new XDummy();
				dummy.EngineObject = new XGameObject("RoleDummy");
				dummies.Add(dummy);
			}
			dummy.ID = roleID;
			dummy.Attributes = new XAttributes();
			dummy.Attributes.RoleID = roleID;
			dummy.Attributes.Profession = (RoleType)profession;
			dummy.DisplayFashions.Clear();
			if (outlook != null && outlook.display_fashion != null)
			{
				dummy.DisplayFashions.AddRange(outlook.display_fashion.display_fashions);
			}
			this.EnableCommonDummy(dummy, snapshot, true);
			return dummy;
		}

		public void EnableCommonDummy(XDummy dummy, IUIDummy snapshot, bool enable)
		{
			if (dummy == null || snapshot == null || dummy.EngineObject.gameObject == null)
			{
				return;
			}
			dummy.EngineObject.gameObject.transform.SetParent(snapshot.transform);
			dummy.EngineObject.gameObject.SetActive(enable);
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
