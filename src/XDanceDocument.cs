using XUtliPoolLib;

namespace XMainClient
{
	internal class XDanceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDanceDocument");

		public override uint ID
		{
			get
			{
				return XDanceDocument.uuID;
			}
		}

		public static XDanceDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XDanceDocument.uuID) as XDanceDocument;
			}
		}

		// The dance request (RpcC2G_JustDance) is not in this build, so no dance plays and there is
		// none to stop; that is told in the log.
		public void ReqStopJustDance()
		{
			XSingleton<XDebug>.singleton.AddLog("This build has no dance request; no dance plays to stop.");
		}

		// The dances the player has, as the last reply carried them.
		public TALNEVEX.GetDanceIdsRes DanceIDs { get; private set; }

		public void OnGetDanceIDs(TALNEVEX.GetDanceIdsRes oRes)
		{
			this.DanceIDs = oRes;
		}

		public TALNEVEX.JustDanceArg DanceArg { get; private set; }

		public TALNEVEX.JustDanceRes DanceRes { get; private set; }

		public void OnJustDance(TALNEVEX.JustDanceArg oArg, TALNEVEX.JustDanceRes oRes)
		{
			this.DanceArg = oArg;
			this.DanceRes = oRes;
		}
	}
}
