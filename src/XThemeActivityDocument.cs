/*
 * Keeps the data of the newest theme activity change notice; SetActivityChange overwrites the
 * previous notice rather than queuing it.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XThemeActivityDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XThemeActivityDocument");

		public override uint ID
		{
			get { return XThemeActivityDocument.uuID; }
		}

		public static XThemeActivityDocument Doc
		{
			// Finds the document under its uuID; the as cast gives null if the component found
			// there is of another type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XThemeActivityDocument.uuID) as XThemeActivityDocument; }
		}

		/// <summary>The last theme activity change notice, kept as received.</summary>
		public ThemeActivityChangeData ActivityChange;

		public void SetActivityChange(PtcG2C_ThemeActivityChangeNtf roPtc)
		{
			this.ActivityChange = roPtc.Data;
		}
	}
}
