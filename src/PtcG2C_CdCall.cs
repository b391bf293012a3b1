/*
 * Incoming message. DeSerialize replaces Data with the decoded CallData, and Process then hands
 * this whole object to Process_PtcG2C_CdCall.Process, which reads the number and rank.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_CdCall : Protocol
	{
		public CallData Data = new CallData();

        public PtcG2C_CdCall()
		{
			}

		public override uint GetProtoType()
		{
			return 34744u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<CallData>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<CallData>(stream);

  		}

		public override void Process()
		{
	        Process_PtcG2C_CdCall.Process(this); 
   		}
	}
}
