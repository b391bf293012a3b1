/*
 * Replaces stored values directly when notices and updates arrive. The two buff-use replies show
 * their error code on failure and keep the previous value; on success they store the request that
 * was sent rather than the reply. Other code reaches the instance through Doc.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Guild resource contention: guild buffs, mine data, ranking and the buffs used, as the server sent them.
	/// </summary>
	internal class XGuildResContentionBuffDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildResContentionBuffDocument");

		public override uint ID
		{
			get
			{
				return XGuildResContentionBuffDocument.uuID;
			}
		}

		public static XGuildResContentionBuffDocument Doc
		{
			get
			{
				// The as cast yields null when the component under uuID is not of this type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XGuildResContentionBuffDocument.uuID) as XGuildResContentionBuffDocument;
			}
		}

		/// <summary>
		/// A public field, so other code can also replace it. OnGetGuildBuffList always installs a
		/// fresh copy.
		/// </summary>
		public List<GuildBuffSimpleItem> GuildBuffList = new List<GuildBuffSimpleItem>();

		public GuildBuffSimpleItem OwnedGuildBuff { get; private set; }

		public ResWarMineData MineData { get; private set; }

		public ResWarRankSimpleInfo GuildInfoList { get; private set; }

		public UseGuildBuffArg UsedGuildBuff { get; private set; }

		public ItemBuffOpArg PersonalBuffOperation { get; private set; }

		public void OnGetGuildBuffList(List<GuildBuffSimpleItem> buff)
		{
			// Copying means later edits to the caller's list do not change this one. A null list
			// throws ArgumentNullException.
			this.GuildBuffList = new List<GuildBuffSimpleItem>(buff);
		}

		public void OnGetOwnedGuildBuffList(PtcM2C_GuildBuffSimpleItemNtf roPtc)
		{
			// The notice's Data is a single item, so only the latest one is held.
			this.OwnedGuildBuff = roPtc.Data;
		}

		public void OnGetGuildResUpdate(ResWarMineData data)
		{
			this.MineData = data;
		}

		public void OnGetGuildInfoList(ResWarRankSimpleInfo data)
		{
			this.GuildInfoList = data;
		}

		public void OnGetUseGuildBuffResult(UseGuildBuffArg oArg, UseGuildBuffRes oRes)
		{
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
				return;
			}
			// Only the request is kept on success.
			this.UsedGuildBuff = oArg;
		}

		// Its handler checks neither a missing reply nor its error code.
		public void OnGetPersonalBuffOperationResult(ItemBuffOpArg oArg, ItemBuffOpRes oRes)
		{
			// A null reply is reported as ERR_FAILED, so the errorcode read below cannot throw.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.PersonalBuffOperation = oArg;
		}
	}
}
