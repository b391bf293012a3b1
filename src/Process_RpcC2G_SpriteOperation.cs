using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_SpriteOperation
	{
		public static void OnReply(SpriteOperationArg oArg, SpriteOperationRes oRes)
		{
			XSpriteSystemDocument.Doc.OnSpriteOperation(oArg, oRes);
		}

		public static void OnTimeout(SpriteOperationArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
