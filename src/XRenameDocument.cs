/*
 * Holds rename state: the player's last paid rename with its reply, the rename count, the guild's
 * new name, and the last dragon guild rename. Player rename replies are stored unchecked, while
 * dragon guild rename replies are checked first, so a null or failed one shows an error code and
 * leaves the previous pair in place.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRenameDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRenameDocument");

		public override uint ID
		{
			get
			{
				return XRenameDocument.uuID;
			}
		}

		public ChangeNameArg LastRenameArg { get; private set; }

		public ChangeNameRes LastRenameRes { get; private set; }

		/// <summary>
		/// Replaced whole by SetPlayerRenameTimes with the count given; nothing here adds to it.
		/// </summary>
		public uint PlayerRenameTimes { get; private set; }

		public string GuildName { get; private set; }

		public void ReceivePlayerCostRename(ChangeNameArg oArg, ChangeNameRes oRes)
		{
			this.LastRenameArg = oArg;
			this.LastRenameRes = oRes;
		}

		public void SetPlayerRenameTimes(uint count)
		{
			this.PlayerRenameTimes = count;
		}

		public void NotifyGuildNewName(string name)
		{
			this.GuildName = name;
		}

		public ModifyDragonGuildNameArg LastDragonGuildRenameArg { get; private set; }

		public ModifyDragonGuildNameRes LastDragonGuildRenameRes { get; private set; }

		// The handler hands the reply over unchecked, so a missing or failed one is shown here.
		public void ReceiveDragonGuildRenameVolume(ModifyDragonGuildNameArg oArg, ModifyDragonGuildNameRes oRes)
		{
			// Checked before the result is read, so a missing reply is reported as ERR_FAILED
			// instead of being dereferenced.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastDragonGuildRenameArg = oArg;
			this.LastDragonGuildRenameRes = oRes;
		}
	}
}
