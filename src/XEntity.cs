namespace XMainClient
{
	internal class XEntity : XObject
	{
		public ulong ID;
		public XAttributes Attributes;

		public string Name
		{
			get
			{
				return this.Attributes.Name;
			}
		}
	}
}
