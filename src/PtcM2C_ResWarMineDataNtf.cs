/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded ResWarMineData, and
 * Process hands this object to Process_PtcM2C_ResWarMineDataNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_ResWarMineDataNtf : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public ResWarMineData Data = new ResWarMineData();

        public PtcM2C_ResWarMineDataNtf()
		{
			}

		public override uint GetProtoType()
		{
			return 57215u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<ResWarMineData>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<ResWarMineData>(stream);

  		}

		public override void Process()
		{
	        Process_PtcM2C_ResWarMineDataNtf.Process(this); 
   		}
	}
}
