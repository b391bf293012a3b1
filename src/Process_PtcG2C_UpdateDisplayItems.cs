/*
 * Passes the whole display-items payload to XFashionStorageDocument.UpdateDisplay without reading
 * any of its fields.
 */
namespace XMainClient
{
    class Process_PtcG2C_UpdateDisplayItems
    {
        public static void Process(PtcG2C_UpdateDisplayItems roPtc)
        {
            XDocuments.GetSpecificDocument<XFashionStorageDocument>(XFashionStorageDocument.uuID).UpdateDisplay(roPtc.Data);
        }
    }
}
