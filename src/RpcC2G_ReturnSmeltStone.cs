/*
 * Requests the return of smelting stones and passes the whole reply to the smelt document. The
 * request writes oArg with protobuf and reads oRes back. OnReply reaches the document through its
 * static Doc member rather than a uuID lookup. It checks neither the result code nor null, and
 * timeouts do nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
	/// <summary>
	/// 熔炼石返还
	/// </summary>
	class RpcC2G_ReturnSmeltStone : Rpc
	{
		public ReturnSmeltStoneRes oRes = null;
	
		/// <summary>
		/// Filled by the caller before the request is sent; Serialize writes it at send time.
		/// </summary>
		public ReturnSmeltStoneArg oArg = new ReturnSmeltStoneArg();
	
		public RpcC2G_ReturnSmeltStone()
		{
		}
	
		override public uint GetRpcType()
		{
			return 16978;
		}
	
		override public void Serialize(MemoryStream stream)
		{
			global::ProtoBuf.Serializer.Serialize<ReturnSmeltStoneArg>(stream, oArg);
		}
	
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = global::ProtoBuf.Serializer.Deserialize<ReturnSmeltStoneRes>(stream);
		}
	
		override public void Process()
		{
			// Runs before the smelt document is updated.
			base.Process();
			Process_RpcC2G_ReturnSmeltStone.OnReply(this.oArg, this.oRes);
		}
	
		override public void OnTimeout(Object args)
		{
			Process_RpcC2G_ReturnSmeltStone.OnTimeout(this.oArg);
		}
	}

	//public method:Process_RpcC2G_ReturnSmeltStone.OnReply, Process_RpcC2G_ReturnSmeltStone.OnTimeout
	class Process_RpcC2G_ReturnSmeltStone
	{
			public static void OnReply(ReturnSmeltStoneArg oArg, ReturnSmeltStoneRes oRes)
			{
				// The document receives the reply as deserialized; oArg is not passed.
				XSmeltDocument.Doc.SmeltReturnBack(oRes);
			}
		
			public static void OnTimeout(ReturnSmeltStoneArg oArg)
			{
			}
	}
}
