using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The top dragon nest: the last donation sent and the server's reply to it.
	/// </summary>
	internal class XDragonNestDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonNestDocument");

		public override uint ID
		{
			get
			{
				return XDragonNestDocument.uuID;
			}
		}

		public TopDragonNestDonateArg DonateArg { get; private set; }

		public TopDragonNestDonateRes DonateReply { get; private set; }

		public void TopDNInfoReply(TopDragonNestDonateArg oArg, TopDragonNestDonateRes oRes)
		{
			this.DonateArg = oArg;
			this.DonateReply = oRes;
		}

		public NewDragonTopInfo DragonNestNewInfo { get; private set; }

		public void SetDragonNestNewInfo(NewDragonTopInfo info)
		{
			this.DragonNestNewInfo = info;
		}
	}
}
