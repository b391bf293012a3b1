/*
 * Extends the joker match document for the king variant: a new match info notice stores the match
 * and reopens the game, and JokerKingGameOver closes it, so IsGameOver follows whichever came
 * last.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XJokerKingDocument : XJokerMatchDocument
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XJokerKingDocument");

		public override uint ID
		{
			get
			{
				return XJokerKingDocument.uuID;
			}
		}

		public void ReceiveJokerKingMatchInfo(GuildCardMatchNtf data)
		{
			this.MatchInfo = data;
			this.IsGameOver = false;
		}

		public bool IsGameOver { get; private set; }

		// A refund notice ends the game on the client.
		public void JokerKingGameOver()
		{
			this.IsGameOver = true;
		}
	}
}
