/*
 * Sends an NpcFlArg request and checks the NpcFlRes reply. A null reply is reported as ERR_FAILED
 * through ShowErrorCode, and ERR_INVALID_REQUEST goes to OnGetInvalidRequest with the handler's
 * type name. Every other reply, success included, ends OnReply without further action, and a
 * timeout does nothing.
 */
using System.IO;
using System.Reflection;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class RpcC2M_NpcFlReqC2M:Rpc
	{
		public TALNEVEX.NpcFlRes oRes = null;
		public TALNEVEX.NpcFlArg oArg = new TALNEVEX.NpcFlArg();
		public RpcC2M_NpcFlReqC2M()
		{}
		public override uint GetRpcType()
		{
			return 11607u;
		}
		public override void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize(stream, oArg);
		}
		public override void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.NpcFlRes>(stream);
		}
		public override void Process()
		{
			base.Process();
			Process_RpcC2M_NpcFlReqC2M.OnReply(oArg, oRes);
		}
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_NpcFlReqC2M.OnTimeout(oArg);
		}
	}

	class Process_RpcC2M_NpcFlReqC2M 
	{
		public static void OnReply(TALNEVEX.NpcFlArg oArg, TALNEVEX.NpcFlRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
				return;
			}

			// This tests the errorcode field, and the name passed on is
			// "XMainClient.Process_RpcC2M_NpcFlReqC2M".
			if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
			{
                string defInfo = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(defInfo);
				return;
			}
		}
		public static void OnTimeout(TALNEVEX.NpcFlArg oArg)
		{

		}
    }
}
