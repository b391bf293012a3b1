namespace XMainClient
{
	/// <summary>
	/// A document that feeds the battle panel of a boss fight.
	/// </summary>
	internal interface IWorldBossBattleSource
	{
		BattleWorldBossHandler BattleHandler { get; set; }

		void ReqBattleInfo();
	}
}
