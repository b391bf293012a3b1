/*
 * Friend-removal request: the reply handler reads friendroleid from oArg, not oRes, so oArg must
 * still hold the sent values when Process calls OnReply after base.Process. DeSerialize fills oRes
 * from the stream.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_RemoveFriendNew : Rpc
	{		
		public RemoveFriendRes oRes;
		public RemoveFriendArg oArg= new RemoveFriendArg();
		
		public RpcC2M_RemoveFriendNew()
		{
			
		}
		
		override public uint GetRpcType()
		{
			return 2841;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<RemoveFriendArg>(stream, oArg);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<RemoveFriendRes>(stream);
		}
		
		override public void Process()
		{
			base.Process();
			Process_RpcC2M_RemoveFriendNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_RemoveFriendNew.OnTimeout(oArg);
		}
		
	}
}
