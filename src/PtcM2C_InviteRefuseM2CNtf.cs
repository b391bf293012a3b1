/*
 * A notification that carries an InviteRufuse payload decoded with protobuf-net. Process passes
 * the whole message to Process_PtcM2C_InviteRefuseM2CNtf.Process.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class PtcM2C_InviteRefuseM2CNtf : Protocol
	{
		public PtcM2C_InviteRefuseM2CNtf()
		{
		}

		public override uint GetProtoType()
		{
            return 33486;
		}

		public override void Serialize(MemoryStream stream)
		{
            Serializer.Serialize<InviteRufuse>(stream, Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
            Data = Serializer.Deserialize<InviteRufuse>(stream);
		}

		public override void Process()
		{
			Process_PtcM2C_InviteRefuseM2CNtf.Process(this);
		}

		/// <summary>
		/// Starts empty; DeSerialize assigns a newly decoded instance.
		/// </summary>
		public InviteRufuse Data = new InviteRufuse();
	}
}
