/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded HallIconPara, and
 * Process hands this object to Process_PtcM2C_HallIconMNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_HallIconMNtf : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public HallIconPara Data = new HallIconPara();

        public PtcM2C_HallIconMNtf()
		{
			}

		public override uint GetProtoType()
		{
			return 51500u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<HallIconPara>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<HallIconPara>(stream);

  		}

		public override void Process()
		{
	        Process_PtcM2C_HallIconMNtf.Process(this); 
   		}
	}
}
