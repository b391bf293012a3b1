using System.Collections.Generic;
using UILib;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The models that screens show: each screen takes a pool, its models are made in it and go
	/// when the pool is given back.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _lastPool;

		public int AllocDummyPool(string user, int count)
		{
			this._lastPool++;
			this._pools[this._lastPool] = new List<XDummy>(count);
			return this._lastPool;
		}

		public void ReturnDummyPool(int pool)
		{
			this._pools.Remove(pool);
		}

		// The dummy passed in is shown again with the new model when it belongs to the pool; the
		// engine draws it in the snapshot widget.
		public XDummy CreateCommonEntityDummy(int pool, uint presentID, IUIDummy snapshot, XDummy dummy, float scale = 1f)
		{
			List<XDummy> dummies;
			if (!this._pools.TryGetValue(pool, out dummies))
			{
				dummies = new List<XDummy>();
				this._pools[pool] = dummies;
			}
			if (dummy == null || !dummies.Contains(dummy))
			{
				dummy = XSingleton<XEntityMgr>.singleton.CreateDummy(presentID, 0u, null, false, false, false);
				dummies.Add(dummy);
			}
			dummy.PresentID = presentID;
			dummy.Scale = scale;
			return dummy;
		}
	}
}
