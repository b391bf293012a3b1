/*
 * Keeps the last successful refine reply together with the operation type it answered. A failed
 * reply only shows its code and changes neither field.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ArtifactRefinedDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactRefinedDocument");

		public override uint ID
		{
			get { return ArtifactRefinedDocument.uuID; }
		}

		public static ArtifactRefinedDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(ArtifactRefinedDocument.uuID) as ArtifactRefinedDocument; }
		}

		/// <summary>The operation of the last refine reply (refine, keep or replace) and the reply.</summary>
		public ArtifactDeityStoveOpType RefinedOp;

		public ArtifactDeityStoveOpRes RefinedReply;

		public void OnReqRefinedBack(ArtifactDeityStoveOpType type, ArtifactDeityStoveOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// Both fields are set together and only after the success check. After each successful
			// call, RefinedOp matches the operation behind RefinedReply.
			this.RefinedOp = type;
			this.RefinedReply = oRes;
		}
	}
}
