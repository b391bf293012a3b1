using System.Collections.Generic;
using TALNEVEX;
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
					this._entityStatistics = XTableAsyncLoader.Load("Table/XEntityStatistics", new XEntityStatistics());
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

		private ProfessionTable _roleInfo;

		// Read from its file the first time it is asked for.
		public ProfessionTable RoleInfo
		{
			get
			{
				if (this._roleInfo == null)
				{
					this._roleInfo = XTableAsyncLoader.Load("Table/Profession", new ProfessionTable());
				}
				return this._roleInfo;
			}
		}

		private XEntityPresentation _entityInfo;

		// Read from its file the first time it is asked for.
		public XEntityPresentation EntityInfo
		{
			get
			{
				if (this._entityInfo == null)
				{
					this._entityInfo = XTableAsyncLoader.Load("Table/XEntityPresentation", new XEntityPresentation());
				}
				return this._entityInfo;
			}
		}

		// Entities that the client makes itself, such as pets, take ids of their own.
		private ulong _clientEntityID = ulong.MaxValue;

		// The pet that the player carries (PlayerMonsterPet), at its carried star, with the model
		// of that star's row. Nothing is made when no pet is carried or its star has no row.
		public XMonsterPet CreateClientMonsterForPlayer()
		{
			FollowerRoleData carried = XSingleton<XAttributeMgr>.singleton.PlayerMonsterPet;
			if (this.Player == null || carried == null || carried.carry_monster == 0u)
			{
				return null;
			}
			FollowerMonster.RowData row = XMonsterPetDocument.Doc.GetMonsterDataByStar(carried.carry_monster, carried.carry_monster_star);
			if (row == null)
			{
				return null;
			}
			XMonsterPet pet = new XMonsterPet();
			pet.ID = this._clientEntityID--;
			pet.Attributes = new XAttributes();
			pet.Attributes.Name = row.name;
			pet.StarNum = carried.carry_monster_star;
			pet.MaterID = this.Player.ID;
			XEntityPresentation.RowData present = this.EntityInfo.GetByPresentID(row.enemyid);
			if (present != null)
			{
				pet.Ator = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("Prefabs/" + present.Prefab);
			}
			pet.Initilize(0);
			this._entities[pet.ID] = pet;
			this.Player.MonsterPet = pet;
			pet.OnCreated();
			return pet;
		}

		public void DestroyEntity(XEntity entity)
		{
			entity.Destroying = true;
			entity.OnDestroy();
			entity.Uninitilize();
			this._entities.Remove(entity.ID);
			foreach (XEntity other in this._entities.Values)
			{
				XRole role = other as XRole;
				if (role != null && role.MonsterPet == entity)
				{
					role.MonsterPet = null;
				}
			}
			if (entity.Ator != null)
			{
				UnityEngine.Object.Destroy(entity.Ator);
			}
			entity.Destroying = false;
			entity.Deprecated = true;
		}

		public void PostUpdate(float fDeltaT)
		{
			foreach (XEntity entity in new List<XEntity>(this._entities.Values))
			{
				entity.PostUpdate(fDeltaT);
			}
		}

		// The pet that a role carries, made by the client: the pet of that id at that star, with
		// the model of its row. Nothing is made when the pet or its star has no row.
		public XMonsterPet TryCreateClientMonsterPet(XRole role, uint monsterID, uint star)
		{
			FollowerMonster.RowData row = XMonsterPetDocument.Doc.GetMonsterDataByStar(monsterID, star);
			if (role == null || row == null)
			{
				return null;
			}
			XMonsterPet pet = new XMonsterPet();
			pet.ID = this._clientEntityID--;
			pet.Attributes = new XAttributes();
			pet.Attributes.Name = row.name;
			pet.StarNum = star;
			pet.MaterID = role.ID;
			XEntityPresentation.RowData present = this.EntityInfo.GetByPresentID(row.enemyid);
			if (present != null)
			{
				pet.Ator = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("Prefabs/" + present.Prefab);
			}
			pet.Initilize(0);
			this._entities[pet.ID] = pet;
			role.MonsterPet = pet;
			pet.OnCreated();
			return pet;
		}

		// The entities on the same side as the given one (the same fight group), itself included.
		public List<XEntity> GetAlly(XEntity entity)
		{
			List<XEntity> ally = new List<XEntity>();
			foreach (XEntity e in this._entities.Values)
			{
				if (e.Attributes != null && entity.Attributes != null && e.Attributes.FightGroup == entity.Attributes.FightGroup)
				{
					ally.Add(e);
				}
			}
			return ally;
		}


		// This build keeps dead entities among the others until they are removed.
		public XEntity GetEntityConsiderDeath(ulong id)
		{
			return this.GetEntity(id);
		}
	}
}
