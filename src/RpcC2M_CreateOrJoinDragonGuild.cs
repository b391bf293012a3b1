/*
 * Sends a create-or-join request for a dragon guild and routes the reply to the dragon guild list
 * document. OnReply first handles a missing reply with an ERR_FAILED tip, then reports
 * ERR_INVALID_REQUEST through OnGetInvalidRequest. Otherwise it picks the create or apply handler
 * from oArg.iscreate, and other failure codes are not filtered here, so they reach the document.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_CreateOrJoinDragonGuild:Rpc
	{
		public TALNEVEX.CreateOrJoinDragonGuildRes oRes = null;
		public TALNEVEX.CreateOrJoinDragonGuildArg oArg = new TALNEVEX.CreateOrJoinDragonGuildArg();
		public RpcC2M_CreateOrJoinDragonGuild()
		{}
		public override uint GetRpcType()
		{
			return 8623u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.CreateOrJoinDragonGuildRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_CreateOrJoinDragonGuild.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_CreateOrJoinDragonGuild.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_CreateOrJoinDragonGuild 
	{
		public static void OnReply(TALNEVEX.CreateOrJoinDragonGuildArg oArg, TALNEVEX.CreateOrJoinDragonGuildRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

            if (oRes.result == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // GetCurrentMethod returns OnReply, whose reflected type gives the string
                // "XMainClient.Process_RpcC2M_CreateOrJoinDragonGuild" and so identifies which
                // reply raised the error.
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
                return;
            }

			// The request's own flag chooses the handler: true goes to OnCreateDragonGuild, and
			// false goes to OnApplyDragonGuild.
			if(oArg.iscreate)
			{
				XDragonGuildListDocument.Doc.OnCreateDragonGuild(oArg, oRes);
			}
			else
			{
				XDragonGuildListDocument.Doc.OnApplyDragonGuild(oArg, oRes);
			}
		}
		public static void OnTimeout(TALNEVEX.CreateOrJoinDragonGuildArg oArg)
		{

		}
    }
}
