namespace XMainClient
{
	// A non-player character of the scene; the favor panel's parameter names the one it shows.
	internal class XNpc : XEntity
	{
	}
}
