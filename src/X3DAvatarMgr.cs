using System.Collections.Generic;
using TALNEVEX;
using UILib;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The 3D models that dialogs show in their UI widgets. A dialog takes a pool, makes its models
	/// in it and gives the pool back, which destroys them.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _nextPool = 1;

		// The models alive now, in every pool.
		public List<XDummy> Dummies { get; private set; } = new List<XDummy>();

		public int AllocDummyPool(string user, int maxCount)
		{
			int pool = this._nextPool++;
			this._pools[pool] = new List<XDummy>();
			return pool;
		}

		public void ReturnDummyPool(int pool)
		{
			List<XDummy> dummies;
			if (!this._pools.TryGetValue(pool, out dummies))
			{
				return;
			}
			for (int i = dummies.Count - 1; i >= 0; i--)
			{
				this.DestroyDummy(pool, dummies[i]);
			}
			this._pools.Remove(pool);
		}

		// A role's model: the present of its profession, the last digit of its unit type.
		public XDummy CreateCommonRoleDummy(int pool, UnitAppearance unit, IUIDummy snapshot, XDummy dummy)
		{
			XDummy created = this.CreateDummy(pool, unit.unitType % 10u, unit.unitType, snapshot, dummy, 1f);
			created.Attributes = new XAttributes();
			created.Attributes.Name = unit.unitName;
			return created;
		}

		// A role's model as the charm show presents it.
		public XDummy CreateCharmRoleDummy(int pool, UnitAppearance unit, IUIDummy snapshot, XDummy dummy)
		{
			return this.CreateCommonRoleDummy(pool, unit, snapshot, dummy);
		}

		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy, float scale = 1f)
		{
			return this.CreateDummy(pool, presentID, 0u, snapshot, dummy, scale);
		}

		public void DestroyDummy(int pool, XDummy dummy)
		{
			if (dummy == null)
			{
				return;
			}
			List<XDummy> dummies;
			if (this._pools.TryGetValue(pool, out dummies))
			{
				dummies.Remove(dummy);
			}
			this.Dummies.Remove(dummy);
			dummy.Deprecated = true;
			dummy.Visible = false;
		}

		public void EnableCommonDummy(XDummy dummy, IUIDummy snapshot, bool enable)
		{
			if (dummy == null || dummy.Deprecated)
			{
				return;
			}
			dummy.Snapshot = snapshot;
			dummy.Visible = enable;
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
			created.Snapshot = snapshot;
			created.Visible = true;
			created.Scale = scale;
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
