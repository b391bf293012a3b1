namespace XMainClient
{
	/// <summary>
	/// The ids of an entity's attributes.
	/// </summary>
	internal enum XAttributeDefine
	{
	}
}
