using XUtliPoolLib;

namespace XMainClient
{
	internal class XInvitationDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XInvitationDocument");

		public override uint ID
		{
			get
			{
				return XInvitationDocument.uuID;
			}
		}

		public static XInvitationDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XInvitationDocument.uuID) as XInvitationDocument;
			}
		}

		// The first commit holds no message that invites guild members, so the invitation is only
		// told in the log.
		public void SendGuildFishInvitation()
		{
			XSingleton<XDebug>.singleton.AddWarningLog("This build has no message to invite guild members to fish.");
		}
	}
}
