/*
 * Document component that keeps the TajieHelpData of the last PtcG2C_TajieHelpNotify it is given,
 * each notice replacing the one before; other code reaches it through Doc.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class TaJieHelpDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("TaJieHelpDocument");

		public override uint ID
		{
			get { return TaJieHelpDocument.uuID; }
		}

		public static TaJieHelpDocument Doc
		{
			// The lookup is cast with as, so this gives null when the game's document holds no
			// component under this ID.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(TaJieHelpDocument.uuID) as TaJieHelpDocument; }
		}

		/// <summary>The last Tajie help notice, kept as received.</summary>
		public TajieHelpData HelpData;

		public void OnGetPtcMes(PtcG2C_TajieHelpNotify roPtc)
		{
			this.HelpData = roPtc.Data;
		}
	}
}
