using UnityEngine;
namespace XMainClient
{
	internal class XEntity : XObject
	{
		public ulong ID;
		public XAttributes Attributes;

		public string Name
		{
			get
			{
				return this.Attributes.Name;
			}
		}

		public XSkillComponent Skill
		{
			get
			{
				return this.GetXComponent(XSkillComponent.uuID) as XSkillComponent;
			}
		}

		public XBuffComponent Buffs
		{
			get
			{
				return this.GetXComponent(XBuffComponent.uuID) as XBuffComponent;
			}
		}

		// The entity's model in the engine's scene.
		public XGameObject EngineObject = new XGameObject();

		public bool IsPlayer
		{
			get
			{
				return this is XPlayer;
			}
		}

		// The entity shown for this one; no entity of this build takes another's form.
		public XEntity RealEntity
		{
			get
			{
				return this;
			}
		}

		// The object that moves the entity through the scene; what plays on the entity follows it.
		public XGameObject MoveObj
		{
			get
			{
				return this.EngineObject;
			}
		}

		// The way finding of an entity in a scene with a navigation map; null without one.
		public XNavigationComponent Nav
		{
			get
			{
				return this.GetXComponent(XNavigationComponent.uuID) as XNavigationComponent;
			}
		}

		// An entity is shown unless the scene hides it.
		public bool IsVisible { get; set; } = true;

		// Whether the scene camera has the entity in view.
		public bool IsInnerCamera { get; set; } = true;

		public XStateMachine Machine = new XStateMachine();

		public XPresentComponent Present
		{
			get
			{
				return this.GetXComponent(XPresentComponent.uuID) as XPresentComponent;
			}
		}

		public XEquipComponent Equipment
		{
			get
			{
				return this.GetXComponent(XEquipComponent.uuID) as XEquipComponent;
			}
		}

		[System.Flags]
		public enum EnitityType
		{
			Entity_MonsterPet = 1
		}

		protected XEntity.EnitityType _eEntity_Type;

		// The physics layer of the entity's engine object.
		protected int _layer;

		// The engine object that shows and animates the entity's model (a blank object for its prefab).
		public UnityEngine.GameObject Ator;

		// Set while the entity is being destroyed, and Deprecated once it is gone (a dummy: once the
		// avatar manager has destroyed it).
		public bool Destroying;

		public bool Deprecated;

		public virtual bool Initilize(int flag)
		{
			return true;
		}

		public virtual void Uninitilize()
		{
			foreach (uint uuID in new System.Collections.Generic.List<uint>(this._components.Keys))
			{
				this.DetachComponent(uuID);
			}
		}

		public virtual void PostUpdate(float fDeltaT)
		{
		}

		public virtual void OnCreated()
		{
		}

		public virtual void OnDestroy()
		{
		}

		public bool IsRole
		{
			get { return this is XRole; }
		}

		// Set when the entity dies, cleared when it revives.
		public bool IsDead { get; set; }

		// The special state the server last gave the entity, and the effects it masks.
		public uint SpecialState { get; private set; }

		public uint SpecialStateEffectMask { get; private set; }

		public void UpdateSpecialStateFromServer(uint state, uint effectMask)
		{
			this.SpecialState = state;
			this.SpecialStateEffectMask = effectMask;
		}

		// Whether the server counts the entity as in a fight.
		public bool IsServerFighting { get; set; }

		public XAIComponent AI
		{
			get
			{
				return this.GetXComponent(XAIComponent.uuID) as XAIComponent;
			}
		}


		public static bool ValideEntity(XEntity entity)
		{
			return entity != null && !entity.Deprecated && !entity.Destroying;
		}

		// The direction the entity faces, as the server last corrected it.
		public Vector3 Forward { get; private set; }

		// The server's position wins: the entity is put there at once, a transfer or not, since this
		// build does not move entities smoothly. No caller shows what the third argument selects.
		public void CorrectMe(Vector3 pos, Vector3 face, bool flag, bool transfer)
		{
			this.EngineObject.SetLocalPRS(pos, true, Quaternion.identity, false, Vector3.one, false);
			this.Forward = face;
		}

		private XSkillMgr _skillMgr;

		public XSkillMgr SkillMgr
		{
			get
			{
				if (this._skillMgr == null)
				{
					this._skillMgr = new XSkillMgr();
				}
				return this._skillMgr;
			}
		}

		private XEntityRotation _rotate;

		public XEntityRotation Rotate
		{
			get
			{
				if (this._rotate == null)
				{
					this._rotate = new XEntityRotation(this);
				}
				return this._rotate;
			}
		}
	}
}
