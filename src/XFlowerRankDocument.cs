using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The flower rankings: the appearance of the entry chosen.
	/// </summary>
	internal class XFlowerRankDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFlowerRankDocument");

		public override uint ID
		{
			get
			{
				return XFlowerRankDocument.uuID;
			}
		}

		public UnitAppearance Appearance { get; private set; }

		public void OnGetUnitAppearance(GetUnitAppearanceRes oRes)
		{
			this.Appearance = oRes.UnitAppearance;
		}
	}
}
