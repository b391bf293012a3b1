using System.Collections.Generic;
using UILib;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The 3D avatars that dialogs show in their snapshots. A dialog takes a pool while it is shown;
	/// the dummies made in it go when the pool is returned. Where and how large a model shows in its
	/// snapshot is art, which is not drawn here.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _nextPool;

		public int AllocDummyPool(string user, int count)
		{
			int pool = this._nextPool++;
			this._pools[pool] = new List<XDummy>(count);
			return pool;
		}

		public void ReturnDummyPool(int pool)
		{
			this._pools.Remove(pool);
		}

		// The dummy shown before is kept when it shows the same model and replaced otherwise.
		// Nothing is shown without a pool.
		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy, float scale = 1f)
		{
			List<XDummy> dummies;
			if (!this._pools.TryGetValue(pool, out dummies))
			{
				return null;
			}
			if (dummy != null && dummies.Contains(dummy))
			{
				if (dummy.PresentID == presentID)
				{
					return dummy;
				}
				dummies.Remove(dummy);
			}
			XDummy created = XSingleton<XEntityMgr>.singleton.CreateDummy(presentID, 0u, null, false, false, false);
			dummies.Add(created);
			return created;
		}
	}
}
