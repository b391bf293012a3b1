/*
 * Applies a server page-change notice to the artifact document for type 1 or the emblem document
 * for type 2, and ignores any other type.
 */
using XMainClient;

namespace XMainClient
{
	internal class Process_PtcG2C_ChangeCutPageNtf
	{
		public static void Process(PtcG2C_ChangeCutPageNtf roPtc)
		{
			if (roPtc.Data.pageType == 1u)
			{
				ArtifactDocument.Doc.SetPage(roPtc.Data.info);
			}
			else
			{
				if (roPtc.Data.pageType == 2u)
				{
					XEmblemDocument.Doc.SetPage(roPtc.Data.info);
				}
			}
		}
	}
}
