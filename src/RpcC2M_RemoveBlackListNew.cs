/*
 * Blacklist-removal request: oArg carries otherroleid, which the reply handler reuses to update
 * the friends document. DeSerialize fills oRes, and Process runs base.Process before OnReply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_RemoveBlackListNew : Rpc
	{		
		public RemoveBlackListRes oRes;
		public RemoveBlackListArg oArg= new RemoveBlackListArg();
		
		public RpcC2M_RemoveBlackListNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 38702;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<RemoveBlackListArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<RemoveBlackListRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_RemoveBlackListNew.OnReply(oArg,oRes);
		}

		/// <summary>
		/// The args parameter is ignored; only oArg reaches the timeout handler.
		/// </summary>
		public override void OnTimeout(object args)
		{
			Process_RpcC2M_RemoveBlackListNew.OnTimeout(oArg);
		}
		
	}
}
