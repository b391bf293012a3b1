/*
 * Defines a server-to-client message carrying a NigBossViolentTime payload, serialized with
 * protobuf-net, and the static handler that its Process call forwards to.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
	//	NigBossViolent右上角按钮显示	客户端		下发给客户端
	class PtcG2C_NigBossViolentNotify : Protocol
	{
		/// <summary>
		/// Starts as an empty payload, so Serialize always has an object to write; DeSerialize
		/// replaces it with the decoded one.
		/// </summary>
		public NigBossViolentTime Data = new NigBossViolentTime();
		
		public PtcG2C_NigBossViolentNotify() : base()
		{
		}
		
		public override uint GetProtoType()
		{
			return 46556u;
		}
		
		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<NigBossViolentTime>(stream, Data);
		}
		
		public override void DeSerialize(MemoryStream stream)
		{
			Data = Serializer.Deserialize<NigBossViolentTime>(stream);
		}
		
		public override void Process()
		{
			Process_PtcG2C_NigBossViolentNotify.Process(this);
		}
	}

	class Process_PtcG2C_NigBossViolentNotify
	{
		public static void Process(PtcG2C_NigBossViolentNotify roPtc)
		{
			
		}
	}
}
