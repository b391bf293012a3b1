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
	}
}
