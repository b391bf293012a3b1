/*
 * Keeps the last successful deity stove inscription reply. A reply with any other error code is
 * shown to the player and is not stored.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ArtifactInscriptionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactInscriptionDocument");

		public override uint ID
		{
			get { return ArtifactInscriptionDocument.uuID; }
		}

		public static ArtifactInscriptionDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(ArtifactInscriptionDocument.uuID) as ArtifactInscriptionDocument; }
		}

		/// <summary>The last inscription reply of the deity stove, kept as received.</summary>
		public ArtifactDeityStoveOpRes InscriptionReply;

		/// <summary>
		/// An unsuccessful reply returns before the assignment, so this method stores only replies
		/// whose code is ERR_SUCCESS.
		/// </summary>
		public void OnReqInscriptionBack(ArtifactDeityStoveOpRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			this.InscriptionReply = oRes;
		}
	}
}
