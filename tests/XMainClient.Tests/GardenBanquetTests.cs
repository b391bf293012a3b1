/*
 * Checks that pushing a GardenBanquetNtf under type 47131 sets the cooking-and-party document's
 * FeastBanquetID once a later frame handles it.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class GardenBanquetTests
	{
		[Fact]
		public void PushedGardenBanquetIdStartsTheFeast()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XHomeCookAndPartyDocument doc = XHomeCookAndPartyDocument.Doc;
				server.Push(47131u, GameStart.Bytes(new GardenBanquetNtf { banquet_id = 7u }));
				Assert.True(GameStart.FramesUntil(() => doc.FeastBanquetID == 7u));
			}
		}
	}
}
