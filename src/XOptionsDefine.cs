namespace XMainClient
{
	internal enum XOptionsDefine
	{
		// 1: a reforge over a pending result is sent without asking.
		OD_NO_REFORGE_CONFIRM,
		OD_CLOSE_PWDPROTECT,
		OD_SAFETY_EMAIL
	}
}
