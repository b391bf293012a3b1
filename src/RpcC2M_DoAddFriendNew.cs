/*
 * Add-friend request: oArg is what gets sent, while oRes starts null and is set only by
 * DeSerialize; the reply handler shows ERR_FAILED if it is still null. Process runs base.Process
 * first, then OnReply with both.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_DoAddFriendNew : Rpc
	{		
		public DoAddFriendRes oRes;
		public DoAddFriendArg oArg= new DoAddFriendArg();
		
		public RpcC2M_DoAddFriendNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 23397;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<DoAddFriendArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<DoAddFriendRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_DoAddFriendNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_DoAddFriendNew.OnTimeout(oArg);
		}
		
	}
}
