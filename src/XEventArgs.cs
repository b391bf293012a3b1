/*
 * A base event payload carrying the event kind and the firing object. Recycle drops only the firer
 * reference and leaves ArgsDefine as it was.
 */
namespace XMainClient
{
	internal class XEventArgs
	{
		public XEventDefine ArgsDefine;
		public XObject Firer;

		public virtual void Recycle()
		{
			this.Firer = null;
		}
	}
}
