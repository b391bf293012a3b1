namespace XMainClient
{
	// What a finished share reports back to.
	internal enum ShareCallBackType
	{
		None,
		ShareGachRandom
	}
}
