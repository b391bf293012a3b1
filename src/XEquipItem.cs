namespace XMainClient
{
	internal class XEquipItem : XAttrItem
	{
		// The random attributes the equipment was authenticated or reforged with.
		public XEquipAuthenticInfo authenticInfo;

		public XEquipStuntInfo stuntInfo;

		public override void Init()
		{
			base.Init();
			this.authenticInfo.Init();
			this.stuntInfo.Init();
		}

		public XEquipPsychicInfo injuectPsychic;
	}
}
