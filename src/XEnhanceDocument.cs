/*
 * Keeps the last enhance-attribute request together with its reply, and the last enhance interface
 * info, for other code to read. Every call overwrites the stored values, and none of them checks
 * an error code.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XEnhanceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XEnhanceDocument");

		public static XEnhanceDocument Doc
		{
			get
			{
				// The as cast yields null when the component found is not an XEnhanceDocument.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XEnhanceDocument.uuID) as XEnhanceDocument;
			}
		}

		public override uint ID
		{
			get
			{
				return XEnhanceDocument.uuID;
			}
		}

		public GetEnhanceAttrArg LastAttrArg;

		public GetEnhanceAttrRes LastAttrRes;

		public GetEnhanceInterfaceInfoRes InterfaceInfo;

		public void OnReqEnhanceAttrBack(GetEnhanceAttrArg oArg, GetEnhanceAttrRes oRes)
		{
			this.LastAttrArg = oArg;
			this.LastAttrRes = oRes;
		}

		public void OnGetEnhanceInterfaceInfo(GetEnhanceInterfaceInfoRes oRes)
		{
			this.InterfaceInfo = oRes;
		}
	}
}
