using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XVoiceQADocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XVoiceQADocument");

		public override uint ID
		{
			get
			{
				return XVoiceQADocument.uuID;
			}
		}

		public List<QAEnterRoomNtf> EnterRoomInfos { get; } = new List<QAEnterRoomNtf>();

		public void AddEnterRoomInfo2List(QAEnterRoomNtf data)
		{
			this.EnterRoomInfos.Add(data);
		}

		public List<AnswerAckNtf> AnswerList { get; } = new List<AnswerAckNtf>();

		// An admin order clears the role's answers from the room.
		public void IDIPClearRoleMsg(ulong roleid)
		{
			this.AnswerList.RemoveAll((AnswerAckNtf answer) => answer.roleid == roleid);
		}
	}
}
