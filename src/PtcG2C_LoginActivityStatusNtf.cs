/*
 * Wraps the login activity status notification. Data starts as an empty instance, so Serialize
 * works before any decode. DeSerialize replaces Data with the protobuf-net result from the stream.
 * Process passes this object to the matching static handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_LoginActivityStatusNtf : Protocol
	{

		public TALNEVEX.LoginActivityStatus Data = new TALNEVEX.LoginActivityStatus();

		public PtcG2C_LoginActivityStatusNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 34113u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<TALNEVEX.LoginActivityStatus>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<TALNEVEX.LoginActivityStatus>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_LoginActivityStatusNtf.Process(this);
		}
	}
}
