using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonNestDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonNestDocument");

		public override uint ID
		{
			get
			{
				return XDragonNestDocument.uuID;
			}
		}

		public NewDragonTopInfo DragonNestNewInfo { get; private set; }

		public void SetDragonNestNewInfo(NewDragonTopInfo info)
		{
			this.DragonNestNewInfo = info;
		}
	}
}
