namespace XMainClient
{
	/// <summary>
	/// A part of the body that the fashion storage keeps fashions for. No first-commit line names
	/// a part; a part is known by its number.
	/// </summary>
	internal enum FashionStoragePosition
	{
	}
}
