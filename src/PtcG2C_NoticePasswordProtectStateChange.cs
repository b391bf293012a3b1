/*
 * Incoming password protection state notification: DeSerialize decodes the state into Data, and
 * Process passes this instance on to the handler that updates the options document.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	class PtcG2C_NoticePasswordProtectStateChange : Protocol
	{
		public PtcG2C_NoticePasswordProtectStateChange()
		{
		}

		public override uint GetProtoType()
		{
			return 48040u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<StateInfo>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<StateInfo>(stream);
		}

		public override void Process()
		{
			Process_PtcG2C_NoticePasswordProtectStateChange.Process(this);
		}

		/// <summary>
		/// Never null by default; DeSerialize swaps in the decoded state object.
		/// </summary>
		public StateInfo Data = new StateInfo();
	}
}
