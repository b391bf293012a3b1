/*
 * Message whose AntiAddictionRemindNtf body is written and read through protobuf-net under the
 * type number GetProtoType returns.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	internal class PtcG2C_AntiAddictionRemindNtf : Protocol
	{
		/// <summary>
		/// Starts as an empty body, which DeSerialize later swaps for the decoded one.
		/// </summary>
		public AntiAddictionRemindNtf Data = new AntiAddictionRemindNtf();

		public override uint GetProtoType()
		{
			return 49001u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<AntiAddictionRemindNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<AntiAddictionRemindNtf>(stream);
		}

		public override void Process()
		{
			// This build has no handler for this notification.
		}
	}
}
