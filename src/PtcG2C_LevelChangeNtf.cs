/*
 * Applies a LevelChangeNtf. Process copies Data.level into the XAttributeMgr player data, then
 * fires a pooled XPlayerLevelChangedEventArgs carrying the same level through XEventMgr.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcG2C_LevelChangeNtf : Protocol
	{
		public LevelChangeNtf Data = new LevelChangeNtf();

		public override uint GetProtoType()
		{
			return 49045u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<LevelChangeNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<LevelChangeNtf>(stream);
		}

		public override void Process()
		{
			// The level is stored before the event fires, so any listener that reads
			// XPlayerData.Level during the event sees the new value.
			XSingleton<XAttributeMgr>.singleton.XPlayerData.Level = this.Data.level;
			XPlayerLevelChangedEventArgs args = XEventPool<XPlayerLevelChangedEventArgs>.GetEvent();
			args.level = this.Data.level;
			args.Firer = XSingleton<XGame>.singleton.Doc;
			XSingleton<XEventMgr>.singleton.FireEvent(args);
		}
	}
}
