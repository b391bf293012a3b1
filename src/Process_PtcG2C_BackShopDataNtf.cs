/*
 * Passes a back shop notification's Data to XNormalShopDocument.OnBackShopDataNtf, and skips the
 * call when Data is null.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcG2C_BackShopDataNtf
	{
        public static void Process( PtcG2C_BackShopDataNtf roPtc )
        {
            if (null != roPtc.Data)
            {
                XNormalShopDocument.OnBackShopDataNtf(roPtc.Data);
            }
        }
	}
}
