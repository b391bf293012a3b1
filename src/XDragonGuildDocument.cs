using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonGuildDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonGuildDocument");

		public override uint ID
		{
			get
			{
				return XDragonGuildDocument.uuID;
			}
		}

		public static XDragonGuildDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XDragonGuildDocument.uuID) as XDragonGuildDocument;
			}
		}

		public static XDragonGuildLivenessData DragonGuildLivenessData { get; private set; } = new XDragonGuildLivenessData();

		public bool IsHadLivenessRedPoint { get; set; }

		public bool IsHadRecordRedPoint { get; set; }
	}
}
