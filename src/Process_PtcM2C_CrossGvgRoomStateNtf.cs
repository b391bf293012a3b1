/*
 * Forwards the room and record fields of a cross GVG room-state notification to the shared
 * XCrossGVGDocument instance.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_CrossGvgRoomStateNtf
	{
		public static  void Process(PtcM2C_CrossGvgRoomStateNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XCrossGVGDocument>(XCrossGVGDocument.uuID).NotifyCrossGVGRoomState(roPtc.Data.room, roPtc.Data.record);
		}
	}
}
