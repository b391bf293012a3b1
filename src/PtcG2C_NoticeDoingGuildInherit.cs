/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded
 * NoticeDoingGuildInherit, and Process hands this object to
 * Process_PtcG2C_NoticeDoingGuildInherit.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_NoticeDoingGuildInherit : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public NoticeDoingGuildInherit Data = new NoticeDoingGuildInherit();

        public PtcG2C_NoticeDoingGuildInherit()
		{
			}

		public override uint GetProtoType()
		{
			return 61639u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<NoticeDoingGuildInherit>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<NoticeDoingGuildInherit>(stream);

  		}

		public override void Process()
		{
	        Process_PtcG2C_NoticeDoingGuildInherit.Process(this); 
   		}
	}
}
