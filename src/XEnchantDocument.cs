using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEnchantDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEnchantDocument");

		public override uint ID
		{
			get
			{
				return XEnchantDocument.uuID;
			}
		}

		// The last attribute activation that the server accepted: what was asked and its reply.
		public EnchantActiveAttributeArg ActiveAttrArg { get; private set; }

		public EnchantActiveAttributeRes ActiveAttrRes { get; private set; }

		public void OnGetEnchantActiveAttr(EnchantActiveAttributeArg oArg, EnchantActiveAttributeRes oRes)
		{
			this.ActiveAttrArg = oArg;
			this.ActiveAttrRes = oRes;
		}
	}
}
