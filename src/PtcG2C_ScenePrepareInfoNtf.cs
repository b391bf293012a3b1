/*
 * Wraps a ScenePrepareInfoNtf payload. DeSerialize decodes it into Data with protobuf-net, and
 * Process passes the whole message to Process_PtcG2C_ScenePrepareInfoNtf.Process.
 */
using System.Timers;
using System.Diagnostics;
using System.IO;

using ProtoBuf;
using TALNEVEX;
using XMainClient;
namespace XMainClient
{
	internal class PtcG2C_ScenePrepareInfoNtf : Protocol
	{
		public TALNEVEX.ScenePrepareInfoNtf Data = new TALNEVEX.ScenePrepareInfoNtf();
		/// <summary>
		/// Constant type number for this message, different from those of the other protocol
		/// classes shown.
		/// </summary>
		public override uint GetProtoType(){return 65478u;}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			ProtoBuf.Serializer.Serialize<TALNEVEX.ScenePrepareInfoNtf>(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.ScenePrepareInfoNtf>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_ScenePrepareInfoNtf.Process(this);
		}
	}
}
