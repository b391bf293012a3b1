/*
 * Keeps the most recent received-flower data and, separately, the most recent flower-rain data.
 * Each call simply replaces the stored value, and both stay null until their first call.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFlowerReplyDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFlowerReplyDocument");

		public override uint ID
		{
			get
			{
				return XFlowerReplyDocument.uuID;
			}
		}

		public ReceiveFlowerData LastReceived { get; private set; }

		public ReceiveFlowerData LastRain { get; private set; }

		public void OnReceiveFlower(ReceiveFlowerData data)
		{
			this.LastReceived = data;
		}

		public void OnShowFlowerRain(ReceiveFlowerData data)
		{
			this.LastRain = data;
		}
	}
}
