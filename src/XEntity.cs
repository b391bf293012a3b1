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
