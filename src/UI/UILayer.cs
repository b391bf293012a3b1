/*
 * Enum with a single member, UIscene, valued 0.
 */
namespace XMainClient
{
	internal enum UILayer
	{
		UIscene
	}
}
