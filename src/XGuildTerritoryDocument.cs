/*
 * Each handler overwrites its stored value. Request and reply pairs are written together so a
 * reader can match a reply to its request. Only the alliance clearing reply is checked, and on
 * success it drops the alliance info. City ownership is kept separately in CityGuilds and updated
 * one city at a time.
 */
using System.Collections.Generic;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Guild territory: war notices, cities, challenges, alliances and the GCF battle, as the server sent them.
	/// </summary>
	internal class XGuildTerritoryDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildTerritoryDocument");

		public override uint ID
		{
			get
			{
				return XGuildTerritoryDocument.uuID;
			}
		}

		/// <summary>
		/// Members take the values 0 to 3 in the order listed.
		/// </summary>
		public enum GuildTerritoryStyle
		{
			Guild_Territory_NoBattleEntry,
			Guild_Territory_BattleEntry,
			DAILY_WAR,
			TERRITORY_WAR
		}

		/// <summary>
		/// A new document starts at Guild_Territory_NoBattleEntry, the member with value 0; nothing
		/// here changes it.
		/// </summary>
		public GuildTerritoryStyle TerritoryStyle;

		public uint bHavaTerritoryRecCount;

		public bool bHavaShowMessageIcon;

		// The guild that holds each city, by city id.
		public Dictionary<uint, ulong> CityGuilds = new Dictionary<uint, ulong>();

		public ReqGuildTerrCityInfo CityInfo { get; private set; }

		public ReqGuildTerrChallInfoArg ChallInfoArg { get; private set; }

		public ReqGuildTerrChallInfoRes ChallInfo { get; private set; }

		public ReqGuildTerrIntellInfoRes IntellInfo { get; private set; }

		public ReqGuildTerrAllianceInfoRes AllianceInfo { get; private set; }

		public AllianceGuildTerrArg AllianceGuildTerrArg { get; private set; }

		public AllianceGuildTerrRes AllianceGuildTerr { get; private set; }

		public TryAllianceArg TryAllianceArg { get; private set; }

		public TryAlliance TryAlliance { get; private set; }

		public RecAllianceArg RecAllianceArg { get; private set; }

		public RecAllianceRes RecAlliance { get; private set; }

		public GCFG2CSynPara GCFSyn { get; private set; }

		public GCFZhanLingPara ZhanLing { get; private set; }

		public GCFReadyInfoRes GCFReadysInfo { get; private set; }

		public GCFFightInfoRes GCFFightInfo { get; private set; }

		public void SetGuildTerritoryCityInfo(uint id, ulong guildid)
		{
			// The indexer adds a new city or overwrites its holder. Setting city 5 to guild 100
			// and then to 200 leaves 200.
			this.CityGuilds[id] = guildid;
		}

		public void ReceiveGuildTerritoryCityInfo(ReqGuildTerrCityInfo oRes)
		{
			// Stored as received, with no result check.
			this.CityInfo = oRes;
		}

		public void ReceiveGuildTerritoryChallInfo(ReqGuildTerrChallInfoArg oArg, ReqGuildTerrChallInfoRes oRes)
		{
			this.ChallInfoArg = oArg;
			// Both are written without a result check, so a failed reply also replaces the last
			// pair.
			this.ChallInfo = oRes;
		}

		public void ReceiveTerritoryInterllInfo(ReqGuildTerrIntellInfoRes oRes)
		{
			this.IntellInfo = oRes;
		}

		public void ReceiveGuildTerrAllianceInfo(ReqGuildTerrAllianceInfoRes oRes)
		{
			this.AllianceInfo = oRes;
		}

		public void ReceiveClearGuildTerrAlliance(ClearGuildTerrAllianceRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
				return;
			}
			// Clears the cached alliance info after a successful clear, so readers must allow
			// AllianceInfo to be null. On failure the code is shown and the info is kept.
			this.AllianceInfo = null;
		}

		public void ReceiveAllianceGuildTerr(AllianceGuildTerrArg oArg, AllianceGuildTerrRes oRes)
		{
			this.AllianceGuildTerrArg = oArg;
			this.AllianceGuildTerr = oRes;
		}

		public void ReceiveTryAlliance(TryAllianceArg oArg, TryAlliance oRes)
		{
			this.TryAllianceArg = oArg;
			this.TryAlliance = oRes;
		}

		public void ReceiveRecAlliance(RecAllianceArg oArg, RecAllianceRes oRes)
		{
			this.RecAllianceArg = oArg;
			this.RecAlliance = oRes;
		}

		public void OnGCFSynG2CNtf(GCFG2CSynPara data)
		{
			// Notices replace the GCF values as a whole.
			this.GCFSyn = data;
		}

		public void OnZhanLingNotify(GCFZhanLingPara data)
		{
			this.ZhanLing = data;
		}

		public void RespGCFReadysInfo(GCFReadyInfoRes oRes)
		{
			// Replies are stored without a result check, replacing the previous ones.
			this.GCFReadysInfo = oRes;
		}

		public void RespGCFFightInfo(GCFFightInfoRes oRes)
		{
			this.GCFFightInfo = oRes;
		}
	}
}
