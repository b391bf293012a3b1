/*
 * Hands the added and deleted item ids from the notification to XFashionStorageDocument.ItemUpdate
 * in a single call.
 */
namespace XMainClient
{
    class Process_PtcG2C_DisplayAddItem
    {
        public static void Process(PtcG2C_DisplayAddItem roPtc)
        {
            XDocuments.GetSpecificDocument<XFashionStorageDocument>(XFashionStorageDocument.uuID).ItemUpdate(roPtc.Data.add_item_id, roPtc.Data.del_item_id);
        }
    }
}
