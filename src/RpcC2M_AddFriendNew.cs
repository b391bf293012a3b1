/*
 * Sends an AddFriendArg and decodes an AddFriendRes for Process_RpcC2M_AddFriendNew; the reply
 * carries only an ErrorCode.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class RpcC2M_AddFriendNew : Rpc
	{
		/// <summary>
		/// Has no initializer, so like the other wrappers it stays null until DeSerialize runs.
		/// </summary>
		public AddFriendRes oRes;
		public AddFriendArg oArg= new AddFriendArg();

		/// <summary>
		/// The constructor body is empty; the field initializers already create oArg.
		/// </summary>
		public RpcC2M_AddFriendNew()
		{

		}

		override public uint GetRpcType()
		{
			return 49311;
		}

		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<AddFriendArg>(stream, oArg);
		}

		override public void DeSerialize(MemoryStream stream)
		{
			oRes = ProtoBuf.Serializer.Deserialize<AddFriendRes>(stream);
		}

		override public void Process()
		{
			base.Process();
			Process_RpcC2M_AddFriendNew.OnReply(oArg,oRes);
		}

		public override void OnTimeout(object args)
		{
			Process_RpcC2M_AddFriendNew.OnTimeout(oArg);
		}

	}
}
