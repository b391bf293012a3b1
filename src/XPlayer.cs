namespace XMainClient
{
	internal class XPlayer : XRole
	{
	}
}
