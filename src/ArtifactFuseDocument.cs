/*
 * Keeps the last successful deity stove fuse reply. A reply with any code other than ERR_SUCCESS
 * only shows that code, and FuseReply keeps whatever it held before.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ArtifactFuseDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactFuseDocument");

		public override uint ID
		{
			get { return ArtifactFuseDocument.uuID; }
		}

		public static ArtifactFuseDocument Doc
		{
			// Looks the document up by uuID. The as-cast gives null when the component found is of
			// another type.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(ArtifactFuseDocument.uuID) as ArtifactFuseDocument; }
		}

		/// <summary>The last fuse reply of the deity stove, kept as received.</summary>
		public ArtifactDeityStoveOpRes FuseReply;

		public void OnReqFuseBack(ArtifactDeityStoveOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.FuseReply = oRes;
		}
	}
}
