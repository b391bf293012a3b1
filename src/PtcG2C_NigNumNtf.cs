/*
 * Incoming Nig count notification: DeSerialize decodes the scene count payload into Data with
 * protobuf, and Process forwards this instance to its handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class PtcG2C_NigNumNtf : Protocol
	{
		public PtcG2C_NigNumNtf()
		{
		}

		public override uint GetProtoType()
		{
			return 36804u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NigNumOnScene>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<NigNumOnScene>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_NigNumNtf.Process(this);
		}

		/// <summary>
		/// Holds an empty default until a received stream is deserialized over it.
		/// </summary>
		public NigNumOnScene Data = new NigNumOnScene();
	}
}
