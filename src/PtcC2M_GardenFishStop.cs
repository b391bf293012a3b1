/*
 * Send-only message whose GardenFishStopArg payload in Data is written to and read from a stream
 * by protobuf-net.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcC2M_GardenFishStop : Protocol
	{
		/// <summary>
		/// Created empty, so Serialize always has an object to write.
		/// </summary>
		public GardenFishStopArg Data = new GardenFishStopArg();

        public PtcC2M_GardenFishStop()
		{
			}

		public override uint GetProtoType()
		{
			return 56656u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<GardenFishStopArg>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Assigns a freshly decoded object instead of filling the existing one.
		  		    Data = ProtoBuf.Serializer.Deserialize<GardenFishStopArg>(stream);

  		}

		public override void Process()
		{
           	    // Throws because this message type has no receive handler.
           	    throw new System.Exception("Send only protocol can not call process");
  		}
	}
}
