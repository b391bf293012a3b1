using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Guild inheritance: the synced counts and experience, and the requests waiting for an answer.
	/// </summary>
	internal class XGuildInheritDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildInheritDocument");

		public override uint ID
		{
			get
			{
				return XGuildInheritDocument.uuID;
			}
		}

		public List<InheritData> InheritList = new List<InheritData>();

		public SynGuildInheritNumInfo InheritNumInfo { get; private set; }

		public synGuildInheritExp InheritExp { get; private set; }

		public AddGuildInheritArg ReqInherit { get; private set; }

		public void SynInheritBaseInfo(SynGuildInheritNumInfo data)
		{
			this.InheritNumInfo = data;
		}

		public void SynInheritExp(synGuildInheritExp data)
		{
			this.InheritExp = data;
		}

		public void ReceiveInheritList(ReqGuildInheritInfoArg oArg, ReqGuildInheritInfoRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.InheritList = new List<InheritData>(oRes.data);
		}

		public void ReceiveReqInherit(AddGuildInheritArg oArg, AddGuildInheritRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.ReqInherit = oArg;
		}

		// An accepted request is answered, so it leaves the waiting list as a refused one does.
		public void ReceiveAccpetInherit(AceptGuildInheritArg oArg, AceptGuildInheritRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.ReceiveDelOneInherit(oArg.roleId);
		}

		public void ReceiveDelOneInherit(ulong roleId)
		{
			this.InheritList.RemoveAll(data => data.roleId == roleId);
		}

		// The request names no role: it refuses every waiting request.
		public void ReceiveDelInherit(DelGuildInheritRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.InheritList.Clear();
			XDocuments.GetSpecificDocument<XEventHintDocument>(XEventHintDocument.uuID).RemoveInvites(info => info.type == InviteType.GuildInherit);
		}

		// A mentor passes on experience only to a lower level: the player must be below the mentor.
		public static bool IsInherit(uint level)
		{
			return XSingleton<XAttributeMgr>.singleton.XPlayerData.Level < level;
		}
	}
}
