/*
 * Passes the whole payload of a decoded fashion-change notice to the fashion document's
 * UpdateFashionData, with no checks made here.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	class Process_PtcG2C_FashoinChangedNtf
	{
		public static void Process(PtcG2C_FashoinChangedNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XFashionDocument>(XFashionDocument.uuID).UpdateFashionData(roPtc.Data);
		}
	}
}
