/*
 * Turns a server notice of type 4132 into a local event that resets cooldowns for all skills; the
 * message contents are not read.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;

namespace XMainClient
{
	class PtcG2C_SkillInitCoolNtf : Protocol
	{
		public TALNEVEX.SkillInitCoolPara Data = new TALNEVEX.SkillInitCoolPara();
		public override uint GetProtoType()
		{
			return 4132u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.SkillInitCoolPara>(stream);
		}
		public override void Process()
		{
			Process_PtcG2C_SkillInitCoolNtf.Process(this);
		}
	}
	class Process_PtcG2C_SkillInitCoolNtf
	{
		public static void Process(PtcG2C_SkillInitCoolNtf roPtc)
		{
			// The event is taken from a pool and fired with the game's Doc as its firer.
			XInitCoolDownAllSkillsArgs arg = XEventPool<XInitCoolDownAllSkillsArgs>.GetEvent();
			arg.Firer = XSingleton<XGame>.singleton.Doc;
			XSingleton<XEventMgr>.singleton.FireEvent(arg);
		}
	}
}
