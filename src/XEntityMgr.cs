using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEntityMgr : XSingleton<XEntityMgr>
	{
		private readonly Dictionary<ulong, XEntity> _entities = new Dictionary<ulong, XEntity>();

		public XPlayer Player { get; private set; }

		// The player is the entity of the logged-in role, sharing its attributes.
		public XPlayer CreatePlayer(XAttributes attributes)
		{
			this._entities.Clear();
			this.Player = new XPlayer();
			this.Player.ID = attributes.RoleID;
			this.Player.Attributes = attributes;
			this._entities[this.Player.ID] = this.Player;
			return this.Player;
		}

		public XEntity GetEntity(ulong id)
		{
			XEntity entity;
			this._entities.TryGetValue(id, out entity);
			return entity;
		}
	}
}
