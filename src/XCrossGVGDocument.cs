/*
 * Caches the latest cross-server guild battle data sent to the client: the last operation's
 * request and reply, the room with its record, the time state and the full data reply. Each setter
 * stores what it is given as is, replacing the earlier value.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCrossGVGDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCrossGVGDocument");

		public override uint ID
		{
			get
			{
				return XCrossGVGDocument.uuID;
			}
		}

		public CrossGvgOperArg LastOperArg;

		public CrossGvgOperRes LastOperRes;

		public CrossGvgRoomInfo Room;

		public CrossGvgRecord Record;

		public uint TimeState;

		public GetCrossGvgDataRes CrossGVGData;

		public void NotifyCrossGVGOper(CrossGvgOperArg oArg, CrossGvgOperRes oRes)
		{
			this.LastOperArg = oArg;
			this.LastOperRes = oRes;
		}

		public void NotifyCrossGVGRoomState(CrossGvgRoomInfo room, CrossGvgRecord record)
		{
			this.Room = room;
			this.Record = record;
		}

		public void SynCrossGVGTimeState(uint state)
		{
			this.TimeState = state;
		}

		public void ReceiveCrossGVGData(GetCrossGvgDataRes oRes)
		{
			this.CrossGVGData = oRes;
		}
	}
}
