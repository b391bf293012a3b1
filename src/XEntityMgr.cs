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
			XSingleton<XComponentMgr>.singleton.CreateComponent(this.Player, XSkillComponent.uuID);
			XSingleton<XComponentMgr>.singleton.CreateComponent(this.Player, XBuffComponent.uuID);
			XSingleton<XComponentMgr>.singleton.CreateComponent(this.Player, XPresentComponent.uuID);
			XSingleton<XComponentMgr>.singleton.CreateComponent(this.Player, XEquipComponent.uuID);
			return this.Player;
		}

		public XEntity GetEntity(ulong id)
		{
			XEntity entity;
			this._entities.TryGetValue(id, out entity);
			return entity;
		}

		private XEntityStatistics _entityStatistics;

		// Read from its file the first time it is asked for.
		public XEntityStatistics EntityStatistics
		{
			get
			{
				if (this._entityStatistics == null)
				{
					this._entityStatistics = new XEntityStatistics();
					XTableAsyncLoader loader = new XTableAsyncLoader();
					loader.AddTask("Table/XEntityStatistics", this._entityStatistics, false);
					loader.Execute(null);
				}
				return this._entityStatistics;
			}
		}

		// A dummy shows a model with an outlook and takes no part in the game, so it is not one of
		// the entities. No caller shows what the three flags select; nothing here depends on them.
		public XDummy CreateDummy(uint presentID, uint typeID, XOutlookData outlook, bool flag1, bool flag2, bool flag3)
		{
			XDummy dummy = new XDummy();
			dummy.PresentID = presentID;
			dummy.TypeID = typeID;
			dummy.Outlook = outlook;
			XSingleton<XComponentMgr>.singleton.CreateComponent(dummy, XEquipComponent.uuID);
			return dummy;
		}

		private XEntityPresentation _entityInfo;

		// Read from its file the first time it is asked for.
		public XEntityPresentation EntityInfo
		{
			get
			{
				if (this._entityInfo == null)
				{
					this._entityInfo = new XEntityPresentation();
					XTableAsyncLoader loader = new XTableAsyncLoader();
					loader.AddTask("Table/XEntityPresentation", this._entityInfo, false);
					loader.Execute(null);
				}
				return this._entityInfo;
			}
		}
	}
}
