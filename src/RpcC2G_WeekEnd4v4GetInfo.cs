/*
 * Requests past weekend party records for the weekend party document. OnReply has two early exits.
 * A null reply shows ERR_FAILED, and an invalid-request code is reported with the handler's class
 * name. Every other code, whether success or failure, passes oRes to the document, and timeouts
 * are ignored.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using System.Reflection;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 请求以往周末派对战绩信息
	/// </summary>
	class RpcC2G_WeekEnd4v4GetInfo : Rpc
	{
		public WeekEnd4v4GetInfoRes oRes = null;
	
		public WeekEnd4v4GetInfoArg oArg = new WeekEnd4v4GetInfoArg();
	
		public RpcC2G_WeekEnd4v4GetInfo()
		{
		}
	
		override public uint GetRpcType()
		{
			return 59573;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<WeekEnd4v4GetInfoArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<WeekEnd4v4GetInfoRes>(stream);
		}
	
		override public void Process()
		{
			base.Process();
			Process_RpcC2G_WeekEnd4v4GetInfo.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_WeekEnd4v4GetInfo.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_WeekEnd4v4GetInfo.OnReply, Process_RpcC2G_WeekEnd4v4GetInfo.OnTimeout
	class Process_RpcC2G_WeekEnd4v4GetInfo
	{
			public static void OnReply(WeekEnd4v4GetInfoArg oArg, WeekEnd4v4GetInfoRes oRes)
			{
				// Guards the field reads below; a null reply gets generic failure feedback
				// instead.
				if (oRes == null)
				{
					UiUtility.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
					return;
				}
				// This reply names its code field errorcode, not result as most replies here do.
				if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
				{
					string name = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
					UiUtility.singleton.OnGetInvalidRequest(name);
					// Returning here keeps invalid-request replies away from the document.
					return;
				}
								
				// Reached for any errorcode other than ERR_INVALID_REQUEST, including other
				// failures, so OnGetWeekendPartyInfo receives those as well.
				XWeekendPartyDocument doc = XDocuments.GetSpecificDocument<XWeekendPartyDocument>(XWeekendPartyDocument.uuID);
				doc.OnGetWeekendPartyInfo(oRes);
			}
	
			public static void OnTimeout(WeekEnd4v4GetInfoArg oArg)
			{
			}
	}
}
