/*
 * Keeps the home garden feast state: the latest banquet phase notice from the server and the
 * banquet id the player began feasting at. Each call simply replaces its value, and other code
 * reaches the instance through the static Doc lookup.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XHomeCookAndPartyDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XHomeCookAndPartyDocument");

		public override uint ID
		{
			get
			{
				return XHomeCookAndPartyDocument.uuID;
			}
		}

		public static XHomeCookAndPartyDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XHomeCookAndPartyDocument.uuID) as XHomeCookAndPartyDocument;
			}
		}

		public GardenBanquetNtf FeastPhase { get; private set; }

		public uint FeastBanquetID { get; private set; }

		public void OnGardenFeastPhase(PtcG2C_GardenBanquetNotice roPtc)
		{
			this.FeastPhase = roPtc.Data;
		}

		public void BeginToFeast(uint banquetID)
		{
			this.FeastBanquetID = banquetID;
		}
	}
}
