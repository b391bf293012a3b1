using System.Collections.Generic;
using TALNEVEX;
using UILib;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The 3D models that dialogs show in their avatar widgets. A dialog takes a pool, shows its
	/// models from it and gives it back with them.
	/// </summary>
	internal class X3DAvatarMgr : XSingleton<X3DAvatarMgr>
	{
		private readonly Dictionary<int, List<XDummy>> _pools = new Dictionary<int, List<XDummy>>();

		private int _nextPool;

		// No caller shows what happens past count; a pool holds the models made from it.
		public int AllocDummyPool(string user, int count)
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
				foreach (XDummy dummy in dummies)
				{
					UnityEngine.Object.Destroy(dummy.EngineObject.gameObject);
				}
				this._pools.Remove(pool);
			}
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
			if (dummy == null || snapshot == null)
			{
				return;
			}
			dummy.EngineObject.gameObject.transform.SetParent(snapshot.transform);
			dummy.EngineObject.gameObject.SetActive(enable);
		}
	}
}
