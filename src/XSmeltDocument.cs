/*
 * Keeps the last smelt reply and the last smelt stone return reply, each replaced by its handler,
 * and exposes the registered instance through the static Doc lookup.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XSmeltDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSmeltDocument");

		public static XSmeltDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XSmeltDocument.uuID) as XSmeltDocument;
			}
		}

		public override uint ID
		{
			get
			{
				return XSmeltDocument.uuID;
			}
		}

		public SmeltItemRes LastSmeltRes;

		public ReturnSmeltStoneRes LastReturnRes;

		public void OnSmeltBack(SmeltItemRes oRes)
		{
			this.LastSmeltRes = oRes;
		}

		public void SmeltReturnBack(ReturnSmeltStoneRes oRes)
		{
			this.LastReturnRes = oRes;
		}
	}
}
