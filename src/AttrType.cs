/*
 * Declares a single value, None, which equals zero.
 */
namespace XMainClient
{
	internal enum AttrType
	{
		None
	}
}
