namespace XMainClient
{
	/// <summary>
	/// The stage the game is in: the hall between fights, or a world (level) scene.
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
