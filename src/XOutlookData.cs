namespace XMainClient
{
	/// <summary>
	/// How a model looks: the fashion it wears.
	/// </summary>
	internal class XOutlookData
	{
		public int DefaultFashion;

		public void SetDefaultFashion(int fashionTemplate)
		{
			this.DefaultFashion = fashionTemplate;
		}

		// The state the role shows itself in.
		public XOutlookState state = new XOutlookState();
	}
}
