using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XMainInterfaceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMainInterfaceDocument");

		public override uint ID
		{
			get
			{
				return XMainInterfaceDocument.uuID;
			}
		}

		public HallIconPara HallIcon { get; private set; }

		public void OnHallIconNtfGet(HallIconPara data)
		{
			this.HallIcon = data;
		}
	}
}
