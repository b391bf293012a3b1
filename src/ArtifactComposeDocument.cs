/*
 * Keeps the last artifact compose reply and its type. OnReqCoposeArtifactBack overwrites both on
 * every call, failed or not. Doc looks the instance up by the hash of the class name, which is the
 * same value ID returns.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class ArtifactComposeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("ArtifactComposeDocument");

		public static ArtifactComposeDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<ArtifactComposeDocument>(ArtifactComposeDocument.uuID);
			}
		}

		public override uint ID
		{
			get
			{
				return ArtifactComposeDocument.uuID;
			}
		}

		public uint LastComposeType { get; private set; }

		public ArtifactComposeRes LastComposeRes { get; private set; }

		public void OnReqCoposeArtifactBack(uint type, ArtifactComposeRes oRes)
		{
			this.LastComposeType = type;
			this.LastComposeRes = oRes;
		}
	}
}
