/*
 * Holds the guild card game state: the current hand with its result and store values, the game
 * counters, the best hand with its role name, and the rank board. ShowCard starts a hand,
 * ChangeCard swaps one card in it, and EndCardGame records the final result. The list setters copy
 * their input, so later changes made by the caller do not reach this document.
 */
using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildJokerDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildJokerDocument");

		public override uint ID
		{
			get { return XGuildJokerDocument.uuID; }
		}

		/// <summary>
		/// A public flag that other code sets and reads; nothing here changes it.
		/// </summary>
		public bool WaitRpc { get; set; }

		public List<uint> Cards { get; private set; } = new List<uint>();

		public uint CardResult { get; private set; }

		public uint CardStore { get; private set; }

		public uint EndResult { get; private set; }

		public uint PlayCount { get; private set; }

		public uint ChangeCount { get; private set; }

		public uint BuyChangeCount { get; private set; }

		public List<uint> BestCards { get; private set; } = new List<uint>();

		public string BestRole { get; private set; }

		public List<string> RankNames { get; private set; } = new List<string>();

		public List<uint> RankPoints { get; private set; } = new List<uint>();

		public void ShowCard(List<uint> card, uint result, uint store)
		{
			// The hand is copied, and a null list throws ArgumentNullException.
			this.Cards = new List<uint>(card);
			this.CardResult = result;
			this.CardStore = store;
		}

		// The changed card takes the place of the one that was sent.
		public void ChangeCard(uint oldCard, uint newCard, uint result)
		{
			// IndexOf finds only the first match. With Cards [3, 7, 7], ChangeCard(7, 9, r) gives
			// [3, 9, 7]. If oldCard is absent, the hand stays as it is but CardResult is still
			// updated.
			int index = this.Cards.IndexOf(oldCard);
			if (index >= 0)
			{
				this.Cards[index] = newCard;
			}
			this.CardResult = result;
		}

		public void EndCardGame(uint result)
		{
			this.EndResult = result;
		}

		public void SetGameCount(uint playCount, uint changeCount, uint buyChangeCount)
		{
			this.PlayCount = playCount;
			this.ChangeCount = changeCount;
			this.BuyChangeCount = buyChangeCount;
		}

		public void SetBestCard(List<uint> bestCards, string bestRole)
		{
			this.BestCards = new List<uint>(bestCards);
			this.BestRole = bestRole;
		}

		public void ReceiveJockerRank(List<string> name, List<uint> point)
		{
			// Names and points are copied separately and pair up by index, so the caller must pass
			// them in matching order and length.
			this.RankNames = new List<string>(name);
			this.RankPoints = new List<uint>(point);
		}
	}
}
