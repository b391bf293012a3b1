/*
 * Checks that a failed promo code exchange reply makes the client show the promo code format error
 * tip.
 */
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class PromoCodeTests
	{
		[Fact]
		public void FailedPromoCodeReplyShowsTheFormatErrorTip()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				ExchangePromoCodeRes res = new ExchangePromoCodeRes();
				res.error = ErrorCode.ERR_FAILED;
				// The reply is queued before the request is sent, so it is ready to answer the
				// request when it arrives.
				server.QueueReply(16036u, GameStart.Bytes(res));
				XSingleton<XClientNetwork>.singleton.Send(new RpcC2M_ExchangePromoCode());
				Assert.True(GameStart.FramesUntil(() => GameStart.TipText != null));
				Assert.Equal(XStringDefineProxy.GetString("Promocode_formaterror"), GameStart.TipText);
			}
		}
	}
}
