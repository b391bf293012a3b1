namespace XMainClient
{
	// Every skill's cooldown starts again from its initial value.
	internal class XInitCoolDownAllSkillsArgs : XEventArgs
	{
		public XInitCoolDownAllSkillsArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_InitCoolDownAllSkills;
		}
	}
}
