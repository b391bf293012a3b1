/*
 * Keeps the client's latest copy of each welfare-related server answer, one property per reply or
 * push, for other code to read through the static Doc lookup. Each On… handler only stores what it
 * is handed and calls no other method here. Most keep the reply object. The little gift box and
 * growth fund keep the request argument instead, and the money tree keeps the type and count
 * passed alongside its reply. Only the little gift box checks a result. RedPoints and
 * ItemsFoundBack gather entries across calls, while every other value is replaced by the next
 * call.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XWelfareDocument : XDocComponent
	{
		/// <summary>
		/// A hash of the fixed name, computed once when the class is first used; ID returns it, and
		/// Doc looks the component up by the same value.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XWelfareDocument");

		public override uint ID
		{
			get
			{
				return XWelfareDocument.uuID;
			}
		}

		public static XWelfareDocument Doc
		{
			get
			{
				// The as cast gives null if the component registered under uuID is of some other
				// type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XWelfareDocument.uuID) as XWelfareDocument;
			}
		}

		public bool ServerPushMoneyTree { get; set; }

		public bool ServerPushSysOpen { get; set; }

		/// <summary>
		/// One entry per system: registering a system again overwrites its state, so the last call
		/// wins.
		/// </summary>
		public Dictionary<XSysDefine, bool> RedPoints = new Dictionary<XSysDefine, bool>();

		public PayMemberPrivilege PayMemberPrivilege { get; private set; }

		public PayFirstAwardRes PayFirstAward { get; private set; }

		public GetPayPackageInfoRes PayPackageInfo { get; private set; }

		public GetPayRewardArg LittleGiftBox { get; private set; }

		public GrowthFundAwardArg GrowthFundAward { get; private set; }

		public ArgentaActivityRes ArgentaActivityInfo { get; private set; }

		public uint MoneyTreeType { get; private set; }

		public uint MoneyTreeCount { get; private set; }

		public bool HasItemFindBack { get; private set; }

		public bool IsDayFirstNotify { get; private set; }

		public ItemFindBackInfoRes ItemFindBackInfo { get; private set; }

		/// <summary>
		/// OnGetRewardFindBack appends to this list, duplicates included, and nothing in this class
		/// removes entries.
		/// </summary>
		public List<ItemFindBackArg> ItemsFoundBack = new List<ItemFindBackArg>();

		public void RegisterRedPoint(XSysDefine sys, bool state, bool refresh)
		{
			// No red point manager is in the build yet for the refresh to reach.
			this.RedPoints[sys] = state;
		}

		public void OnGetPayMemberPrivilege(PayMemberPrivilege data)
		{
			this.PayMemberPrivilege = data;
		}

		// As the last privilege notice said; none before one came.
		public bool IsOwnMemberPrivilege(MemberPrivilege privilege)
		{
			return this.PayMemberPrivilege != null && this.PayMemberPrivilege.privileges.Contains((int)privilege);
		}

		public void OnGetPayFirstAward(PayFirstAwardRes oRes)
		{
			this.PayFirstAward = oRes;
		}

		public void OnGetPayPackageInfo(GetPayPackageInfoArg oArg, GetPayPackageInfoRes oRes)
		{
			this.PayPackageInfo = oRes;
		}

		public void OnGetLittleGiftBox(GetPayRewardArg oArg, GetPayRewardRes oRes)
		{
			// On failure the error code is shown and LittleGiftBox keeps its earlier value, which
			// stays null until some reply succeeds.
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// The request argument is stored, not the reply.
			this.LittleGiftBox = oArg;
		}

		public void OnGetGrowthFundAward(GrowthFundAwardArg oArg, GrowthFundAwardRes oRes)
		{
			// Stored whatever the reply holds; the reply is not examined.
			this.GrowthFundAward = oArg;
		}

		public void OnGetArgentaActivityInfo(ArgentaActivityArg oArg, ArgentaActivityRes oRes)
		{
			this.ArgentaActivityInfo = oRes;
		}

		public void OnGetMoneyTreeInfo(uint type, uint count, GoldClickRes oRes)
		{
			// Type and count come from the caller alongside the reply, and both are replaced
			// together.
			this.MoneyTreeType = type;
			this.MoneyTreeCount = count;
		}

		public void OnPtcFindItemBack()
		{
			// Only ever set to true; nothing in this class turns it back to false.
			this.HasItemFindBack = true;
		}

		public void OnPtcFirstNotify(bool isDayFirst)
		{
			this.IsDayFirstNotify = isDayFirst;
		}

		public void OnGetRewardInfo(ItemFindBackInfoRes oRes)
		{
			this.ItemFindBackInfo = oRes;
		}

		public void OnGetRewardFindBack(ItemFindBackArg oArg)
		{
			// Kept in arrival order; a repeated argument is added again.
			this.ItemsFoundBack.Add(oArg);
		}
	}
}
