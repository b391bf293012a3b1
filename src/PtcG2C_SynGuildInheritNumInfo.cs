/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded
 * SynGuildInheritNumInfo, and Process hands this object to
 * Process_PtcG2C_SynGuildInheritNumInfo.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_SynGuildInheritNumInfo : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public SynGuildInheritNumInfo Data = new SynGuildInheritNumInfo();

        public PtcG2C_SynGuildInheritNumInfo()
		{
			}

		public override uint GetProtoType()
		{
			return 54442u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<SynGuildInheritNumInfo>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<SynGuildInheritNumInfo>(stream);

  		}

		public override void Process()
		{
	        Process_PtcG2C_SynGuildInheritNumInfo.Process(this); 
   		}
	}
}
