/*
 * Enum with a single member, UIground, valued 0.
 */
namespace XMainClient
{
	internal enum UIGroup
	{
		UIground
	}
}
