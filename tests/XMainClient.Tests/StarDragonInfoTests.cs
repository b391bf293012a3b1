/*
 * Checks that a star dragon info reply, requested straight through the client network, is stored
 * on the operating activity document. The field is cleared first so the wait sees this reply and
 * not an old one.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class StarDragonInfoTests
	{
		private const uint StarDragonInfo = 38505u;

		[Fact]
		public void StarDragonInfoReplyIsKeptByTheOperatingActivityDocument()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				StarDragonInfoRes res = new StarDragonInfoRes();
				res.result = ErrorCode.ERR_SUCCESS;
				server.QueueReply(StarDragonInfo, GameStart.Bytes(res));
				XOperatingActivityDocument doc = XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID);
				doc.StarDragonInfo = null;
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2G_StarDragonInfo());
				Assert.True(GameStart.FramesUntil(() => doc.StarDragonInfo != null));
				Assert.Equal(ErrorCode.ERR_SUCCESS, doc.StarDragonInfo.result);
			}
		}
	}
}
