namespace XMainClient
{
	// The questions whose "don't ask again" tick the modal dialog keeps.
	internal enum XTempTipDefine
	{
		OD_REFORGE_COMFIRM
	}
}
