using UILib;

namespace XMainClient.UI
{
	/// <summary>
	/// The moba part of the battle screen: the experience the player last got and where.
	/// </summary>
	internal class MobaBattleHandler : DlgHandlerBase
	{
		private IXUILabel m_GetExp;

		public uint LastAddExp { get; private set; }

		// The position of the gain on the map, x and z as the server packs them.
		public uint LastAddExpPosXZ { get; private set; }

		protected override void Init()
		{
			base.Init();
			this.m_GetExp = (base.transform.Find("GetExp").GetComponent("XUILabel") as IXUILabel);
		}

		public void SetGetExpAnimation(uint exp, uint posxz)
		{
			this.LastAddExp = exp;
			this.LastAddExpPosXZ = posxz;
			this.m_GetExp.SetText(exp.ToString());
			this.m_GetExp.SetVisible(true);
		}
	}
}
