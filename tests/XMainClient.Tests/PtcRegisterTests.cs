/*
 * Checks that starting the client fills the protocol registry, and that a pushed notification
 * reaches its document with no handler set up in the test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using Xunit;

namespace XMainClient.Tests
{
	public class PtcRegisterTests
	{
		[Fact]
		public void TheStartRegistersEveryNotificationOnceUnderItsOwnId()
		{
			GameStart.Start();
			// The registry is a private static field, so the test reads it by reflection.
			Dictionary<uint, Protocol> registry = (Dictionary<uint, Protocol>)typeof(Protocol).GetField("_registered", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			// 420 lines in PtcRegister, 420 classes, 420 ids: two classes on one id would leave fewer.
			Assert.Equal(420, registry.Count);
			Assert.Equal(420, registry.Values.Select(p => p.GetType()).Distinct().Count());
			// Each entry must be keyed by the id that its own protocol reports.
			Assert.All(registry, entry => Assert.Equal(entry.Key, entry.Value.GetProtoType()));
		}

		[Fact]
		public void APushedNotificationReachesItsHandlerWithoutWiring()
		{
			using (GameServer.GameServer server = GameStart.StartOnline())
			{
				XCompetitionDocument doc = XDocuments.GetSpecificDocument<XCompetitionDocument>(XCompetitionDocument.uuID);
				// Push reports whether the frame went out; after that, only the registered handler
				// can change the document's rank and number.
				Assert.True(server.Push(new PtcG2C_CdCall().GetProtoType(), GameStart.Bytes(new CallData { number = 17, rank = 3 })));
				Assert.True(GameStart.FramesUntil(() => doc.SelfCallRank == 3));
				Assert.Equal(17u, doc.SelfCallNumber);
			}
		}
	}
}
