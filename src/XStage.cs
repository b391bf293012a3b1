namespace XMainClient
{
	/// <summary>
	/// The stage of the game the player is in: none before the first scene, the hall, or another scene.
	/// </summary>
	internal class XStage
	{
		public XStage(EXStage stage)
		{
			this.Stage = stage;
		}

		public EXStage Stage { get; private set; }
	}
}
