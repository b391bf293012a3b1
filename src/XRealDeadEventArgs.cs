/*
 * Event arguments for an entity's real death, carrying that entity in TheDead.
 */
namespace XMainClient
{
	internal class XRealDeadEventArgs : XEventArgs
	{
		public XEntity TheDead;

		public XRealDeadEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_RealDead;
		}
	}
}
