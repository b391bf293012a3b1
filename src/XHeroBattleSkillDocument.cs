using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The hero the player picked in a hero battle.
	/// </summary>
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

		// True once the server says a hero is chosen, by this pick or before it.
		public bool AlreadySelectHero { get; private set; }

		public uint SelectHeroID { get; private set; }

		public void SetAlreadySelectHero()
		{
			this.AlreadySelectHero = true;
		}

		public void OnSelectHeroSuccess(uint heroID)
		{
			this.SelectHeroID = heroID;
			this.AlreadySelectHero = true;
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
