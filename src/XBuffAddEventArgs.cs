/*
 * Event arguments for an added buff, carrying the buff's description.
 */
namespace XMainClient
{
	internal class XBuffAddEventArgs : XEventArgs
	{
		public BuffDesc xBuffDesc;

		public XBuffAddEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_BuffAdd;
		}
	}
}
