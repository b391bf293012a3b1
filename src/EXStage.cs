namespace XMainClient
{
	internal enum EXStage
	{
		Null,
		Hall,
		World
	}
}
