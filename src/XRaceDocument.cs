/*
 * Holds the horse race state: the countdown, the player's rank, whether the race is complete, and
 * the log of doodad item uses. Countdown notices update only the time, a reconnect reply restores
 * time and rank together, and the final notice sets the rank and marks completion.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XRaceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XRaceDocument");

		public override uint ID
		{
			get { return XRaceDocument.uuID; }
		}

		public static XRaceDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XRaceDocument.uuID) as XRaceDocument; }
		}

		// Seconds of the race countdown, as the server last sent them.
		public uint CountDownTime { get; private set; }

		public uint Rank { get; private set; }

		public bool IsComplete { get; private set; }

		// The doodad item uses of this race, oldest first.
		public List<DoodadItemUseNtf> InfoList { get; private set; } = new List<DoodadItemUseNtf>();

		public void RefreshTime(HorseCountDownTime data)
		{
			this.CountDownTime = data.time;
		}

		public void AddInfo(DoodadItemUseNtf data)
		{
			this.InfoList.Add(data);
		}

		public void RefreshAllInfo(HorseReConnectRes oRes)
		{
			// After a reconnect, the item log and the completion flag stay as they were; only time
			// and rank come from the reply.
			this.CountDownTime = oRes.time;
			this.Rank = oRes.rank;
		}

		public void RaceComplete(HorseFinal data)
		{
			this.Rank = data.rank;
			this.IsComplete = true;
		}
	}
}
