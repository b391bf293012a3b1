/*
 * Guild arena role-online sync: Data holds a SynGuildArenaRoleOnline that DeSerialize replaces
 * with the decoded one. Process passes this message to
 * Process_PtcG2C_SynGuildArenaRoleOnline.Process, and Serialize writes Data back out with the same
 * library.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
	class PtcG2C_SynGuildArenaRoleOnline : Protocol
	{		
		public SynGuildArenaRoleOnline Data= new SynGuildArenaRoleOnline();
		
		public PtcG2C_SynGuildArenaRoleOnline()
		{
			
		}
		
		override public uint GetProtoType()
		{
			return 48528;
		}
		
		override public void Serialize(MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<SynGuildArenaRoleOnline>(stream, Data);
		}
		
		override public void DeSerialize(MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<SynGuildArenaRoleOnline>(stream);
		}
		
		override public void Process()
		{
			Process_PtcG2C_SynGuildArenaRoleOnline.Process(this);
		}
	}
}
