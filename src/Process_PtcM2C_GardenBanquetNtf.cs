/*
 * Starts the home feast in the cook-and-party document, using the banquet id carried by the
 * notification.
 */
namespace XMainClient
{
	internal class Process_PtcM2C_GardenBanquetNtf
	{

		public static void Process(PtcM2C_GardenBanquetNtf roPtc)
		{
			XHomeCookAndPartyDocument.Doc.BeginToFeast(roPtc.Data.banquet_id);
		}
	}
}
