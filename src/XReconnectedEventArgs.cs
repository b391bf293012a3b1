namespace XMainClient
{
	internal class XReconnectedEventArgs : XEventArgs
	{
	}
}
