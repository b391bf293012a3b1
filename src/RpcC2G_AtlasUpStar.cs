/*
 * Sends an atlas star upgrade request of type 41051 and handles its reply. An invalid request is
 * reported under the handler's type name, any other error shows a system tip, and success updates
 * the card collection document.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

using System.Reflection;
using XMainClient.UI;


namespace XMainClient
{
	class RpcC2G_AtlasUpStar : Rpc
	{
		public TALNEVEX.AtlasUpStarArg oArg = new TALNEVEX.AtlasUpStarArg();
		public TALNEVEX.AtlasUpStarRes oRes;
		public override uint GetRpcType()
		{
			return 41051u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			oRes = Serializer.Deserialize<TALNEVEX.AtlasUpStarRes>(stream);
		}
		public override void Process()
		{
			base.Process();
 			Process_RpcC2G_AtlasUpStar.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2G_AtlasUpStar.OnTimeout(oArg);
		}
	}
	class Process_RpcC2G_AtlasUpStar
	{
		public static void OnReply(TALNEVEX.AtlasUpStarArg oArg, TALNEVEX.AtlasUpStarRes oRes)
		{
			if(oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
				// The reflected type name of the method that is running identifies this handler in
				// the invalid request report.
				string funName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(funName);
				return;
			}
			if(oRes.errorcode != TALNEVEX.ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode);
 				return;
			}
			var doc = XDocuments.GetSpecificDocument<XCardCollectDocument>(XCardCollectDocument.uuID);
			// The star comes from the reply but the group id comes from the original argument;
			// both are cast to int.
			doc.ChangeStar((int)oRes.star, (int)oArg.groupid);
		}
		public static void OnTimeout(TALNEVEX.AtlasUpStarArg oArg)
		{
		}
	}
}
