/*
 * Round-trips a team message between protobuf-net's Serializer and the message's own
 * WriteTo/ReadFrom over Onemore.Protobuf streams. Each side's bytes are decoded by the other, so
 * both must use the same wire format. It also checks that a field explicitly set to zero is still
 * written and marked specified, while a member field never set stays unspecified.
 */
using System.IO;
using Onemore.Protobuf;
using TALNEVEX;
using Xunit;

namespace XMainClient.Tests
{
	public class MessageTests
	{
		[Fact]
		public void MessageGoesThroughProtobufNetAndItsOwnWireCode()
		{
			RandombossTeamInfo team = new RandombossTeamInfo();
			team.teamid = 77UL;
			// Zero is set explicitly so the test can see it survive both paths with
			// leaderidSpecified true, instead of being dropped as a default.
			team.leaderid = 0UL;
			RandomBossTeamMemberInfo member = new RandomBossTeamMemberInfo();
			member.roleid = 300UL;
			member.name = "lead";
			member.level = 45u;
			team.members.Add(member);

			MemoryStream ms = new MemoryStream();
			ProtoBuf.Serializer.Serialize(ms, team);
			byte[] viaSerializer = ms.ToArray();

			ms = new MemoryStream();
			team.WriteTo(new OutputStream(ms));
			byte[] viaWriteTo = ms.ToArray();

			// The paths are crossed: the serializer reads WriteTo's bytes and ReadFrom reads the
			// serializer's. Both results then go through the same checks.
			RandombossTeamInfo back = ProtoBuf.Serializer.Deserialize<RandombossTeamInfo>(new MemoryStream(viaWriteTo));
			RandombossTeamInfo own = new RandombossTeamInfo();
			own.ReadFrom(new InputStream(new MemoryStream(viaSerializer)));
			foreach (RandombossTeamInfo t in new[] { back, own })
			{
				Assert.Equal(77UL, t.teamid);
				Assert.True(t.leaderidSpecified);
				Assert.Equal(0UL, t.leaderid);
				RandomBossTeamMemberInfo m = Assert.Single(t.members);
				Assert.Equal(300UL, m.roleid);
				Assert.Equal("lead", m.name);
				Assert.Equal(45u, m.level);
				// status was never assigned on the member, so neither decoder may mark it
				// specified.
				Assert.False(m.statusSpecified);
			}
		}
	}
}
