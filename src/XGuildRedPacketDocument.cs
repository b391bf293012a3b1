/*
 * Caches guild red packet data: the bonus IDs from the latest notice, which also drive the icon
 * count; the left-bonus and send-list replies; and the request of the last successful send. Failed
 * replies go through ShowFailure, which shows the code and leaves the cache as it was.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildRedPacketDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildRedPacketDocument");

		public override uint ID
		{
			get { return XGuildRedPacketDocument.uuID; }
		}

		// Set while the player has fixed red packets left to send.
		public bool bHasAvailableFixedRedPoint { get; set; }

		// The count on the red packet icon: the red packets that the latest notice lists to receive.
		public int bHasShowIconRedPacket
		{
			// For example, three IDs give 3 and an empty list gives 0.
			get { return this.GetAllBonusIDs.Count; }
		}

		public List<ulong> GetAllBonusIDs { get; private set; } = new List<ulong>();

		public GetGuildBonusLeftRes BonusLeft { get; private set; }

		public GetGuildBonusSendListRes SendList { get; private set; }

		public SendGuildBonusInSendListArg LastSend { get; private set; }

		public void ReceiveGuildBonusGetAll(List<ulong> bonusID)
		{
			// The caller's list is kept by reference. It must not be null, because
			// bHasShowIconRedPacket reads its Count.
			this.GetAllBonusIDs = bonusID;
		}

		public void ReceiveGuildBonusLeft(GetGuildBonusLeftRes oRes)
		{
			if (XGuildRedPacketDocument.ShowFailure(oRes.errorcode))
			{
				return;
			}
			this.BonusLeft = oRes;
		}

		public void ReceiveGuildBonusSendList(GetGuildBonusSendListRes oRes)
		{
			if (XGuildRedPacketDocument.ShowFailure(oRes.errorcode))
			{
				return;
			}
			this.SendList = oRes;
		}

		public void ReceiveGuildBonusInSend(SendGuildBonusInSendListArg oArg, SendGuildBonusInSendListRes oRes)
		{
			if (XGuildRedPacketDocument.ShowFailure(oRes.errorcode))
			{
				return;
			}
			// Only the request is kept; the reply is used here only for its code.
			this.LastSend = oArg;
		}

		/// <summary>
		/// Returns false for ERR_SUCCESS. For any other code it shows that code and returns true,
		/// so the caller skips its update.
		/// </summary>
		private static bool ShowFailure(ErrorCode result)
		{
			if (result == ErrorCode.ERR_SUCCESS)
			{
				return false;
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(result);
			return true;
		}
	}
}
