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

		// The fashions the role shows, as its outlook last carried them.
		public System.Collections.Generic.List<uint> DisplayFashions = new System.Collections.Generic.List<uint>();
	}
}
