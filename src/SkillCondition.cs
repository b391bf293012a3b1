namespace XMainClient
{
	/// <summary>
	/// What a pet family's skill waits for in client mode; a family's condition rows name these by
	/// value in their second column.
	/// </summary>
	internal enum SkillCondition
	{
		HPPercent,
		ComboAtk
	}
}
