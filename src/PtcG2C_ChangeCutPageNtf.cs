/*
 * Incoming cut page change notification: DeSerialize reads its Data payload from the stream with
 * protobuf, and Process then hands this instance to the matching process handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class PtcG2C_ChangeCutPageNtf : Protocol
	{
		public PtcG2C_ChangeCutPageNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 39773u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<ChangeCutPageNtfData>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<ChangeCutPageNtfData>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_ChangeCutPageNtf.Process(this);
		}

		/// <summary>
		/// Starts as an empty object so Serialize has something to write; DeSerialize replaces it
		/// with the decoded one.
		/// </summary>
		public ChangeCutPageNtfData Data = new ChangeCutPageNtfData();
	}
}
