namespace XMainClient
{
	internal class XStage
	{
		public XStage(EXStage stage)
		{
			this.Stage = stage;
		}

		public EXStage Stage { get; private set; }
	}
}
