/*
 * Passes a back IB shop notification's Data to XGameMallDocument.OnBackIBShopDataNtf, and skips
 * the call when Data is null.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcG2C_BackIBShopDataNtf
	{
        public static void Process( PtcG2C_BackIBShopDataNtf roPtc )
        {
            if (null != roPtc.Data)
            {
                XGameMallDocument.OnBackIBShopDataNtf(roPtc.Data);
            }
        }
	}
}
