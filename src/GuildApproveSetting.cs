/*
 * A plain holder that pairs an auto-approve flag with a uint named PPT.
 */
namespace XMainClient
{
	internal class GuildApproveSetting
	{
		public bool autoApprove;

		public uint PPT;
	}
}
