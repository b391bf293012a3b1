/*
 * Send-only message whose SynDoingGuildInherit payload in Data is written to and read from a
 * stream by protobuf-net.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcC2G_SynDoingGuildInherit : Protocol
	{
		/// <summary>
		/// Created empty, so Serialize always has an object to write.
		/// </summary>
		public SynDoingGuildInherit Data = new SynDoingGuildInherit();

        public PtcC2G_SynDoingGuildInherit()
		{
			}

		public override uint GetProtoType()
		{
			return 51759u;
		}

		public override void Serialize(MemoryStream stream)
		{
		  		    ProtoBuf.Serializer.Serialize<SynDoingGuildInherit>(stream, Data);

   		}

		public override void DeSerialize(MemoryStream stream)
		{
		  		    // Assigns a freshly decoded object instead of filling the existing one.
		  		    Data = ProtoBuf.Serializer.Deserialize<SynDoingGuildInherit>(stream);

  		}

		public override void Process()
		{
           	    // Throws because this message type has no receive handler.
           	    throw new System.Exception("Send only protocol can not call process");
  		}
	}
}
