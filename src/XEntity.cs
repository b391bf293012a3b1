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
	}
}
