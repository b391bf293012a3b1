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

		// Set while the entity is being destroyed, and Deprecated once it is gone.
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
	}
}
