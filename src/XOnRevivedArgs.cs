/*
 * Event arguments for a revive, tagged with the revive event and carrying the revived entity.
 */
namespace XMainClient
{
	internal class XOnRevivedArgs : XEventArgs
	{
		public XEntity entity;

		public XOnRevivedArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_OnRevived;
		}
	}
}
