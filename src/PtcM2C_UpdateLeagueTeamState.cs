/*
 * Reads league team state notices of type 7643 into Data, but the processing step does nothing
 * with them.
 */
using XUtliPoolLib;
using TALNEVEX;
using System.IO;
using ProtoBuf;
using XMainClient.UI;

namespace XMainClient
{
	class PtcM2C_UpdateLeagueTeamState : Protocol
	{
		public TALNEVEX.UpdateLeagueTeamState Data = new TALNEVEX.UpdateLeagueTeamState();
		public override uint GetProtoType()
		{
			return 7643u;
		}
		public override void Serialize(System.IO.MemoryStream stream)
		{
			Serializer.Serialize(stream, Data);
		}
		public override void DeSerialize(System.IO.MemoryStream stream)
		{
			Data = Serializer.Deserialize<TALNEVEX.UpdateLeagueTeamState>(stream);
		}
		public override void Process()
		{
			Process_PtcM2C_UpdateLeagueTeamState.Process(this);
		}
	}
	class Process_PtcM2C_UpdateLeagueTeamState
	{
		/// <summary>
		/// Empty, so a received team state update changes no client state; Data stays only in this
		/// protocol object.
		/// </summary>
		public static void Process(PtcM2C_UpdateLeagueTeamState roPtc)
		{
		}
	}
}
