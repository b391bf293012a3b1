/*
 * Incoming battle-field ready-info message. DeSerialize replaces Data with a BattleFieldReadyInfo
 * read by protobuf-net, and Process then hands this whole object to
 * Process_PtcG2C_BattleFieldReadyInfoNtf.
 */
using ProtoBuf;
using System.IO;

/* GEN BEGIN */
namespace XMainClient
{
	class PtcG2C_BattleFieldReadyInfoNtf : Protocol
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public PtcG2C_BattleFieldReadyInfoNtf()
		{
		}

		/// <summary>
		/// Data starts as an empty instance, so it is non-null even before any DeSerialize.
		/// </summary>
		public TALNEVEX.BattleFieldReadyInfo Data = new TALNEVEX.BattleFieldReadyInfo();
        
        /*{{AUTO*/
		public override uint GetProtoType()
		{
			return (uint)0x9dc8;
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
			Data = Serializer.Deserialize<TALNEVEX.BattleFieldReadyInfo>(_stream_);
			/*}}*/
		}
		
		public override void Process()
		{
			Process_PtcG2C_BattleFieldReadyInfoNtf.Process(this);
		}
	}
}
/* GEN END */
