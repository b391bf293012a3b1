/*
 * Friend degree-up notice: Data, a FriendDegreeUpNtf, is rebuilt from the stream by DeSerialize.
 * Process forwards the message so its roleid, daydegree and alldegree reach the friends document.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcM2C_FriendDegreeUpNtfNew : Protocol
	{		
		public FriendDegreeUpNtf Data= new FriendDegreeUpNtf();
		
		public PtcM2C_FriendDegreeUpNtfNew()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 36126;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<FriendDegreeUpNtf>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<FriendDegreeUpNtf>(stream);
		}
		
		override public void Process()
		{
			Process_PtcM2C_FriendDegreeUpNtfNew.Process(this);
		}
	}
}
