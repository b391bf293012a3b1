/*
 * Keeps the last successful deity stove recast reply. Each failure shows its error code and leaves
 * the earlier RecastReply in place.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ArtifactRecastDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactRecastDocument");

		public override uint ID
		{
			get { return ArtifactRecastDocument.uuID; }
		}

		public static ArtifactRecastDocument Doc
		{
			// This is the same lookup the other deity stove documents use: uuID through the game's
			// document container, then an as-cast.
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(ArtifactRecastDocument.uuID) as ArtifactRecastDocument; }
		}

		/// <summary>The last recast reply of the deity stove, kept as received.</summary>
		public ArtifactDeityStoveOpRes RecastReply;

		public void OnReqRecastBack(ArtifactDeityStoveOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.RecastReply = oRes;
		}
	}
}
