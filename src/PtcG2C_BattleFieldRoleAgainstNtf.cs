/*
 * Incoming role-against message. DeSerialize fills Data with a BattleFieldRoleAgainst through
 * protobuf-net, the same type the role-against request gets as its reply, and Process passes this
 * object to Process_PtcG2C_BattleFieldRoleAgainstNtf.
 */
using ProtoBuf;
using System.IO;

/* GEN BEGIN */
namespace XMainClient
{
	class PtcG2C_BattleFieldRoleAgainstNtf : Protocol
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public PtcG2C_BattleFieldRoleAgainstNtf()
		{
		}

		/// <summary>
		/// Replaced as a whole by each DeSerialize call rather than updated field by field.
		/// </summary>
		public TALNEVEX.BattleFieldRoleAgainst Data = new TALNEVEX.BattleFieldRoleAgainst();
        
        /*{{AUTO*/
		public override uint GetProtoType()
		{
			return (uint)0x1f71;
		}
		/*}}*/

		public override void Serialize(System.IO.MemoryStream _stream_)
		{
			/*{{AUTO*/
			Serializer.Serialize(_stream_, Data);
			/*}}*/
		}
		public override void DeSerialize(System.IO.MemoryStream _stream_)
		{
			/*{{AUTO*/
			Data = Serializer.Deserialize<TALNEVEX.BattleFieldRoleAgainst>(_stream_);
			/*}}*/
		}
		
		public override void Process()
		{
			Process_PtcG2C_BattleFieldRoleAgainstNtf.Process(this);
		}
	}
}
/* GEN END */
