/*
 * Incoming message. DeSerialize replaces Data with the protobuf-net decoded GuildBuffSimpleItem,
 * and Process hands this object to Process_PtcM2C_GuildBuffSimpleItemNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcM2C_GuildBuffSimpleItemNtf : Protocol
	{
		/// <summary>
		/// Created empty, so the field is never null before the first decode.
		/// </summary>
		public GuildBuffSimpleItem Data = new GuildBuffSimpleItem();

        public PtcM2C_GuildBuffSimpleItemNtf()
		{
			}

		public override uint GetProtoType()
		{
			return 63964u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<GuildBuffSimpleItem>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Replaces the field, so earlier references to Data keep the old object.
		  		    Data = ProtoBuf.Serializer.Deserialize<GuildBuffSimpleItem>(stream);

  		}

		public override void Process()
		{
	        Process_PtcM2C_GuildBuffSimpleItemNtf.Process(this); 
   		}
	}
}
