using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XHeroBattleSkillDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XHeroBattleSkillDocument");

		public override uint ID
		{
			get
			{
				return XHeroBattleSkillDocument.uuID;
			}
		}

		// The heroes the player bought in this hero battle.
		public List<uint> BoughtHeroes { get; } = new List<uint>();

		public void OnBuyHeroSuccess(uint heroid)
		{
			if (!this.BoughtHeroes.Contains(heroid))
			{
				this.BoughtHeroes.Add(heroid);
			}
		}
	}
}
