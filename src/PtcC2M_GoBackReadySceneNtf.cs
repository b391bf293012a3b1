/*
 * Outgoing go-back-to-ready-scene message. Data begins as an empty GoBackReadyScene that
 * protobuf-net writes in Serialize, DeSerialize swaps in a freshly read instance, and GetProtoType
 * returns a fixed id.
 */
using System;
using ProtoBuf;
using System.IO;

/* GEN BEGIN */
namespace XMainClient
{
	class PtcC2M_GoBackReadySceneNtf : Protocol
	{
		/*Auto Generate By MakeFile, Don't Modify! */

		public PtcC2M_GoBackReadySceneNtf()
		{
		}

		public TALNEVEX.GoBackReadyScene Data = new TALNEVEX.GoBackReadyScene();
        
        /*{{AUTO*/
		public override uint GetProtoType()
		{
			return (uint)0x28fb;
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
			Data = Serializer.Deserialize<TALNEVEX.GoBackReadyScene>(_stream_);
			/*}}*/
		}
		
		public override void Process()
		{
			// Process always throws, because this message type only travels from client to server.
			throw new Exception("Send only protocol can not call process");
		}
	}
}
/* GEN END */
