/*
 * Stores the notification's status in XGameMallDocument.presentStatus.
 */
namespace XMainClient
{
    class Process_PtcM2C_IBGiftIconNtf
    {
        public static void Process(PtcM2C_IBGiftIconNtf roPtc)
        {
            XGameMallDocument gameMallDocument = XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID);

            // If the document lookup returns null, the status is dropped instead of causing a null
            // dereference.
            if (gameMallDocument != null)
            {
                gameMallDocument.presentStatus = roPtc.Data.status;
            }
        }
    }
}
