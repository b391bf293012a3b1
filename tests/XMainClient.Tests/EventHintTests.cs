using System.Collections.Generic;
using System.IO;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class EventHintTests
	{
		private static XShareGameDocument ShareDoc
		{
			get { return XDocuments.GetSpecificDocument<XShareGameDocument>(XShareGameDocument.uuID); }
		}

		private static ReqQuestionnaireRewardData Sent(GameServer.GameServer server, int count)
		{
			uint type = new PtcC2G_ReqQuestionnaireReward().GetProtoType();
			Assert.True(GameStart.FramesUntil(() => server.Received.FindAll(f => f.Type == type).Count == count));
			List<GameServer.ReceivedFrame> frames = server.Received.FindAll(f => f.Type == type);
			return GameStart.Message<ReqQuestionnaireRewardData>(frames[count - 1].Data);
		}

		[Fact]
		public void SharingShowsThePictureAndSavingReportsIt()
		{
			GameStart.Start();
			GameStart.HideTip();
			ShareDoc.DoShareGamePic(2u, 5u, true);
			Assert.True(DlgBase<XShareGameView, ShareGameBehaviour>.singleton.IsVisible());
			Assert.Equal(2u, XShareGameDocument.shareType);
			Assert.Equal(5u, XShareGameDocument.shareId);
			ShareDoc.OnRealSave();
			Assert.Equal("The picture is saved", GameStart.TipText);
			Assert.True(File.Exists(XSingleton<XScreenShotMgr>.singleton.FilePath));
		}

		[Fact]
		public void QuestionnaireSendsItsRewardRequestAndTellsThePlatform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.Reqward);
				Assert.Equal(QuestionnaireOption.ReqReward, Sent(server, 1).client_option);
				Assert.Contains(XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData, d => d.Key == "Market_Score");
			}
		}

		[Fact]
		public void RedpointLoginFlagsKeepTheTutorialGiftsUntilReset()
		{
			GameStart.Start();
			XRedpointLoginFlagDocument flags = XSingleton<XRedpointLoginFlagDocument>.singleton;
			flags.firstLoginBag = false;
			flags.AddTutorialFlag(7u);
			flags.AddTutorialFlag(7u);
			Assert.False(flags.GetTutorialFlagById(7u));
			Assert.True(flags.GetTutorialFlagById(8u));
			flags.ResetAllFlag();
			Assert.True(flags.GetTutorialFlagById(7u));
			Assert.True(flags.firstLoginBag);
			Assert.False(flags.firstEnterMainCity);
		}

		[Fact]
		public void LowScoreTipsAndClosingSendsTheirOwnOptionsWithoutThePlatform()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				GameStart.HideTip();
				int told = XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData.Count;
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.LowScore);
				Assert.Equal(QuestionnaireOption.LowScore, Sent(server, 1).client_option);
				Assert.Equal("Thanks for your rating; tell us how we can do better", GameStart.TipText);
				XQuestionnaireDocument.Doc.SendMessage(QuestionnaireType.CloseWindow);
				Assert.Equal(QuestionnaireOption.CloseWindow, Sent(server, 2).client_option);
				Assert.Equal(told, XSingleton<XUpdater.XUpdater>.singleton.XPlatform.GameExData.Count);
			}
		}

		// PtcRegister is not in the build yet: the test registers the one notification it pushes.
		[Fact]
		public void QuestionnairePushShowsItOnlyInTheJapaneseArea()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				Protocol.RegistProtocol(new PtcG2C_PushQuestionnaireNtf());
				uint push = new PtcG2C_PushQuestionnaireNtf().GetProtoType();
				XLanguageSettingHelper area = XSingleton<XLanguageSettingHelper>.singleton;
				XQuestionnaireDocument.Doc.SetOnShow(false);
				area.CurrentArea = XLanguageSettingHelper.Area.CN;
				server.Push(push, GameStart.Bytes(new PushQuestionnaireData()));
				GameStart.Frames(20);
				Assert.False(XQuestionnaireDocument.Doc.GetOnshow());
				area.CurrentArea = XLanguageSettingHelper.Area.JP;
				server.Push(push, GameStart.Bytes(new PushQuestionnaireData()));
				Assert.True(GameStart.FramesUntil(() => XQuestionnaireDocument.Doc.GetOnshow()));
				area.CurrentArea = XLanguageSettingHelper.Area.CN;
				XQuestionnaireDocument.Doc.SetOnShow(false);
			}
		}

		[Fact]
		public void ASharedPairIsNoLongerAwardedAndSavingNeedsTheOpenScreen()
		{
			GameStart.Start();
			ShareDoc.SetShareIndex(1u, 1u);
			Assert.True(ShareDoc.IsAward());
			ShareDoc.sharedType.Add(1u);
			ShareDoc.sharedId.Add(1u);
			Assert.False(ShareDoc.IsAward());
			ShareDoc.sharedType.Clear();
			ShareDoc.sharedId.Clear();

			DlgBase<XShareGameView, ShareGameBehaviour>.singleton.SetVisible(false, true);
			GameStart.HideTip();
			ShareDoc.OnRealSave();
			Assert.Null(GameStart.TipText);
		}
	}
}
