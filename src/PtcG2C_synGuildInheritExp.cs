/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded synGuildInheritExp,
 * and Process hands this object to Process_PtcG2C_synGuildInheritExp.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_synGuildInheritExp : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public synGuildInheritExp Data = new synGuildInheritExp();

        public PtcG2C_synGuildInheritExp()
		{
			}

		public override uint GetProtoType()
		{
			return 15872u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<synGuildInheritExp>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<synGuildInheritExp>(stream);

  		}

		public override void Process()
		{
	        Process_PtcG2C_synGuildInheritExp.Process(this); 
   		}
	}
}
