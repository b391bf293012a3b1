namespace XMainClient
{
	// String table keys named in code.
	internal enum XStringDefine
	{
		COMMON_OK,
		COMMON_CANCEL
	}
}
