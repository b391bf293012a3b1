/*
 * Holds the mail box state: ReqMailInfo sends a fetch request, ResMailInfo replaces the cached
 * mail list with a reply, and the last mail operation's request and reply are kept together as a
 * pair.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMailDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMailDocument");

		public override uint ID
		{
			get
			{
				return XMailDocument.uuID;
			}
		}

		public FetchMailRes MailInfo { get; private set; }

		public MailOpArg LastOpArg { get; private set; }

		public MailOpRes LastOpRes { get; private set; }

		public void ReqMailInfo()
		{
			RpcC2M_FetchMail rpc = new RpcC2M_FetchMail();
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void ResMailInfo(FetchMailRes oRes)
		{
			this.MailInfo = oRes;
		}

		public void ResMailOP(MailOpArg oArg, MailOpRes oRes)
		{
			this.LastOpArg = oArg;
			this.LastOpRes = oRes;
		}
	}
}
