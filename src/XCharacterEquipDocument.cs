using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The equipment the characters wear: how comparisons with it add up.
	/// </summary>
	internal class XCharacterEquipDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCharacterEquipDocument");

		public override uint ID
		{
			get
			{
				return XCharacterEquipDocument.uuID;
			}
		}

		// Comparisons added up: more powerful than what any of them wears is the final answer.
		public static EquipCompare GetFinal(EquipCompare mix)
		{
			if ((mix & EquipCompare.EC_MORE_POWERFUL) != EquipCompare.EC_NONE)
			{
				return EquipCompare.EC_MORE_POWERFUL;
			}
			return EquipCompare.EC_NONE;
		}
	}
}
