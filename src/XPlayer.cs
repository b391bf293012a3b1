namespace XMainClient
{
	internal class XPlayer : XEntity
	{
	}
}
