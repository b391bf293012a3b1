/*
 * Holds a GCFG2CSynPara payload that protobuf-net writes and reads, and routes processing to
 * Process_PtcG2C_GCFSynG2CNtf.
 */
using System.IO;
using XMainClient;
using ProtoBuf;
using TALNEVEX;


namespace XMainClient
{
	class PtcG2C_GCFSynG2CNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty instance, so Serialize has an object to write before any data is set.
		/// </summary>
		public GCFG2CSynPara Data = new GCFG2CSynPara();

		public override uint GetProtoType()
		{
			return 31469u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<GCFG2CSynPara>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<GCFG2CSynPara>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_GCFSynG2CNtf.Process(this);
		}
	}
}
