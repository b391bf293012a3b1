using System.Collections.Generic;
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
	internal class XIDIPDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XIDIPDocument");

		public override uint ID
		{
			get { return uuID; }
		}

		public List<IdipMessage> Messages = new List<IdipMessage>();

		public List<IdipPunishInfo> PunishTips = new List<IdipPunishInfo>();

		// Both server twins of the admin notice end here, in arrival order.
		public void DealWithIDIPMessage(IdipMessage data)
		{
			this.Messages.Add(data);
		}

		// Punishment notices are kept apart from admin messages, to be shown as tips.
		public void DealWithIDIPTips(IdipPunishInfo data)
		{
			this.PunishTips.Add(data);
		}
	}
}
