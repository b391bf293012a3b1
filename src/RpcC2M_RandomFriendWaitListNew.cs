/*
 * Random friend wait-list request: Serialize sends oArg and DeSerialize stores the decoded reply.
 * Process calls base.Process before OnReply, which lists the returned candidates.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_RandomFriendWaitListNew : Rpc
	{		
		/// <summary>
		/// Null until DeSerialize assigns it; OnReply treats a null reply as ERR_FAILED.
		/// </summary>
		public RandomFriendWaitListRes oRes;
		public RandomFriendWaitListArg oArg= new RandomFriendWaitListArg();
		
		public RpcC2M_RandomFriendWaitListNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 65353;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<RandomFriendWaitListArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<RandomFriendWaitListRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_RandomFriendWaitListNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_RandomFriendWaitListNew.OnTimeout(oArg);
		}
		
	}
}
