/*
 * Send-only message whose QueryResWarArg payload in Data is written to and read from a stream by
 * protobuf-net.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcC2M_QueryResWarRequet : Protocol
	{
		/// <summary>
		/// Created empty, so Serialize always has an object to write.
		/// </summary>
		public QueryResWarArg Data = new QueryResWarArg();

        public PtcC2M_QueryResWarRequet()
		{
			}

		public override uint GetProtoType()
		{
			return 53580u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<QueryResWarArg>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Assigns a freshly decoded object instead of filling the existing one.
		  		    Data = ProtoBuf.Serializer.Deserialize<QueryResWarArg>(stream);

  		}

		public override void Process()
		{
           	    // Throws because this message type has no receive handler.
           	    throw new System.Exception("Send only protocol can not call process");
  		}
	}
}
