/*
 * Reacts to an EnterSceneNtf. After DeSerialize fills Data, Process forwards its sceneID and
 * sceneType to OnEnterScene on the XGame singleton; this is the only place the file touches game
 * state.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcG2C_EnterSceneNtf : Protocol
	{
		public EnterSceneNtf Data = new EnterSceneNtf();

		public override uint GetProtoType()
		{
			return 49015u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<EnterSceneNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<EnterSceneNtf>(stream);
		}

		public override void Process()
		{
			XSingleton<XGame>.singleton.OnEnterScene(this.Data.sceneID, this.Data.sceneType);
		}
	}
}
