using System.Collections.Generic;
using TALNEVEX;
using UILib;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The models that dialogs show in their snapshots: a dialog takes a pool while it is shown and
	/// its dummies live in that pool until it gives the pool back, which destroys them.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		// Pools count from 1: callers keep 0 or -1 for no pool.
		private int _nextPool = 1;

		// The models alive now, in every pool.
		public List<XDummy> Dummies { get; private set; } = new List<XDummy>();

		// count: the dummies the pool is made for; no caller shows what happens past it, and a pool
		// holds the models made from it.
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
		// are art: the model is a blank placeholder under the snapshot, shown at the scale given.
		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy, float scale = 1f)
		{
			if (dummy != null && !dummy.Deprecated && dummy.PresentID == presentID)
			{
				dummy.Scale = scale;
				return dummy;
			}
			return this.CreateDummy(pool, presentID, 0u, snapshot, dummy, scale);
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
				this.Dummies.Add(dummy);
			}
			dummy.ID = roleID;
			dummy.Attributes = new XAttributes();
			dummy.Attributes.RoleID = roleID;
			dummy.Attributes.Profession = (RoleType)profession;
			this.Dress(dummy, outlook);
			this.EnableCommonDummy(dummy, snapshot, true);
			return dummy;
		}

		// The model wears the outlook's display fashions, and nothing when it carries none.
		private void Dress(XDummy dummy, OutLook outlook)
		{
			dummy.DisplayFashions.Clear();
			if (outlook != null && outlook.display_fashion != null)
			{
				dummy.DisplayFashions.AddRange(outlook.display_fashion.display_fashions);
			}
		}

		// A role's model: the present of its profession, the last digit of its unit type.
		public XDummy CreateCommonRoleDummy(int pool, UnitAppearance unit, IUIDummy snapshot, XDummy dummy)
		{
			XDummy created = this.CreateDummy(pool, unit.unitType % 10u, unit.unitType, snapshot, dummy, 1f);
			created.Attributes = new XAttributes();
			created.Attributes.Name = unit.unitName;
			return created;
		}

		// A role's model as the charm show presents it, wearing the fashions of its outlook.
		public XDummy CreateCharmRoleDummy(int pool, UnitAppearance unit, IUIDummy snapshot, XDummy dummy)
		{
			XDummy created = this.CreateCommonRoleDummy(pool, unit, snapshot, dummy);
			this.Dress(created, unit.outlook);
			return created;
		}

		public void EnableCommonDummy(XDummy dummy, IUIDummy snapshot, bool enable)
		{
			if (dummy == null || dummy.Deprecated)
			{
				return;
			}
			dummy.Snapshot = snapshot;
			dummy.Visible = enable;
			if (snapshot != null && dummy.EngineObject.gameObject != null)
			{
				dummy.EngineObject.gameObject.transform.SetParent(snapshot.transform);
				dummy.EngineObject.gameObject.SetActive(enable);
			}
		}

		public void DestroyDummy(int pool, XDummy dummy)
		{
			if (dummy == null || dummy.Deprecated)
			{
				return;
			}
			dummy.Deprecated = true;
			dummy.Visible = false;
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
			this.Dummies.Remove(dummy);
		}

		public void RotateDummy(XDummy dummy, float degree)
		{
			if (dummy == null || dummy.Deprecated)
			{
				return;
			}
			dummy.Rotation += degree;
		}

		// The model made replaces the one the widget showed before.
		private XDummy CreateDummy(int pool, uint presentID, uint typeID, IUIDummy snapshot, XDummy dummy, float scale)
		{
			this.DestroyDummy(pool, dummy);
			XDummy created = XSingleton<XEntityMgr>.singleton.CreateDummy(presentID, typeID, new XOutlookData(), false, false, false);
			created.EngineObject.gameObject = new GameObject("Dummy" + presentID);
			created.Scale = scale;
			this.EnableCommonDummy(created, snapshot, true);
			List<XDummy> dummies;
			if (this._pools.TryGetValue(pool, out dummies))
			{
				dummies.Add(created);
			}
			this.Dummies.Add(created);
			return created;
		}
	}
}
