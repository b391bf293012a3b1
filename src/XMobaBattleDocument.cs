using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The moba battle: the last hint the server sent.
	/// </summary>
	internal class XMobaBattleDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XMobaBattleDocument");

		public override uint ID
		{
			get
			{
				return XMobaBattleDocument.uuID;
			}
		}

		public MobaHintNtf LastHint { get; private set; }

		public void MobaHintNotify(MobaHintNtf data)
		{
			this.LastHint = data;
		}
	}
}
