/*
 * Sends a direct-pass request and, on reply, looks up the XSweepDocument by its uuID and gives it
 * the decoded directpassRes through GetDirectResult.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using UnityEngine;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	// 客户端发起一键扫荡 通知客户端
	class RpcC2G_directpass : Rpc
	{
		public directpassRes oRes;
		public directpassArg oArg = new directpassArg();

		public RpcC2G_directpass()
			: base()
		{
		}

		public override uint GetRpcType()
		{
			return 21962u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<directpassArg>(stream, oArg);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			oRes = Serializer.Deserialize<directpassRes>(stream);
		}

		public override void Process()
		{
			base.Process();
			Process_RpcC2G_directpass.OnReply(oArg, oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2G_directpass.OnTimeout(oArg);
		}
	}

	/// <summary>
	/// 客户端处理服务器回包
	/// </summary>
	class Process_RpcC2G_directpass
	{
		public static void OnReply(directpassArg oArg, directpassRes oRes)
		{
            // The document is fetched on each reply rather than held in a field, so the handler
            // uses whichever instance XDocuments returns at that time.
            XSweepDocument doc = XDocuments.GetSpecificDocument<XSweepDocument>(XSweepDocument.uuID);
            // No null or error-code check happens here; oRes goes on as decoded.
            doc.GetDirectResult(oRes);
		}

		public static void OnTimeout(directpassArg oArg)
		{

		}
	}
}
