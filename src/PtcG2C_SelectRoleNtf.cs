using System.IO;
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class PtcG2C_SelectRoleNtf : Protocol
	{
		public SelectRoleNtf Data = new SelectRoleNtf();

		public override uint GetProtoType()
		{
			return 49080u;
		}

		public override void Serialize(MemoryStream stream)
		{
			Serializer.Serialize<SelectRoleNtf>(stream, this.Data);
		}

		public override void DeSerialize(MemoryStream stream)
		{
			this.Data = Serializer.Deserialize<SelectRoleNtf>(stream);
		}

		public override void Process()
		{
			XSingleton<XAttributeMgr>.singleton.XPlayerData.Init(this.Data.roleData.Brief);
			XSingleton<XEntityMgr>.singleton.CreatePlayer(XSingleton<XAttributeMgr>.singleton.XPlayerData);
			// A role that carries and wears nothing comes with no bag.
			XBagDocument.BagDoc.Init(this.Data.roleData.Bag ?? new BagContent());
			// The machines first: the one fought with wears the skin its entry chose.
			XMachineArmorDocument.Doc.AllMechaInfoList = this.Data.roleData.Mechas;
			XMachineArmorDocument.Doc.FightingMechaid = this.Data.roleData.FightingMechaID;
		}
	}
}
