/*
 * Event arguments for a player level change, tagged with that event by the constructor.
 */
namespace XMainClient
{
	internal class XPlayerLevelChangedEventArgs : XEventArgs
	{
		// The player's new level.
		public uint level;

		public XPlayerLevelChangedEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_PlayerLevelChange;
		}
	}
}
