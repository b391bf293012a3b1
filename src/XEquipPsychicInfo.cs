namespace XMainClient
{
	/// <summary>
	/// The psychic infusion the equipment holds.
	/// </summary>
	internal struct XEquipPsychicInfo
	{
		public int CurLevel;
	}
}
