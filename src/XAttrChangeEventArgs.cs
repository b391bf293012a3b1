/*
 * Event arguments for an attribute change: which attribute changed and by how much.
 */
namespace XMainClient
{
	internal class XAttrChangeEventArgs : XEventArgs
	{
		public XAttributeDefine AttrKey;
		public double DeltaValue;

		public XAttrChangeEventArgs()
		{
			this.ArgsDefine = XEventDefine.XEvent_AttributeChange;
		}
	}
}
