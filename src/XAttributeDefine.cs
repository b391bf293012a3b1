namespace XMainClient
{
	/// <summary>
	/// The ids of an entity's attributes.
	/// </summary>
	internal enum XAttributeDefine
	{
		XAttr_CurrentHP_Basic,
		XAttr_MaxHP_Total,
		XAttr_MaxHP_Percent,
		XAttr_CurrentMP_Basic,
		XAttr_MaxMP_Total,
		XAttr_POWER_POINT_Basic
	}
}
