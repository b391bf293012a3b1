/*
 * The guild variant of the joker match document. It has its own uuID and stores each
 * GuildCardMatchNtf in the inherited MatchInfo.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildJockerMatchDocument : XJokerMatchDocument
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildJockerMatchDocument");

		public override uint ID
		{
			get
			{
				return XGuildJockerMatchDocument.uuID;
			}
		}

		public void ReceiveGuildJokerMatchInfo(GuildCardMatchNtf data)
		{
			// Each notice replaces the previous match info as a whole.
			this.MatchInfo = data;
		}
	}
}
