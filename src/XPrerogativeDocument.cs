/*
 * Caches the privilege display setting the player last sent together with its reply;
 * ReceivePreCache stores both, and the server's deactivate notice clears both.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPrerogativeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPrerogativeDocument");

		public override uint ID
		{
			get
			{
				return XPrerogativeDocument.uuID;
			}
		}

		public SetPreShowArg PreShowSetting { get; private set; }

		public SetPreShowRes PreShowReply { get; private set; }

		public void ReceivePreCache(SetPreShowArg oArg, SetPreShowRes oRes)
		{
			// The sent request is kept as the setting, rather than anything taken from the reply.
			this.PreShowSetting = oArg;
			this.PreShowReply = oRes;
		}

		// The server took the shown privilege away, so the cached setting no longer holds.
		public void ReceiveDeactiveReply(DelPreShow data)
		{
			this.PreShowSetting = null;
			this.PreShowReply = null;
		}
	}
}
