/*
 * Event args carrying the id of a buff to remove, tagged XEvent_BuffRemove.
 */
namespace XMainClient
{
	internal class XBuffRemoveEventArgs : XEventArgs
	{
		public int xBuffID;

		public XBuffRemoveEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_BuffRemove;
		}
	}
}
