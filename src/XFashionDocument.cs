using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFashionDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFashionDocument");

		public override uint ID
		{
			get
			{
				return XFashionDocument.uuID;
			}
		}

		// The fashion change that the server pushed last, as it came.
		public FashionChangedData FashionChanged { get; private set; }

		public void UpdateFashionData(FashionChangedData data)
		{
			this.FashionChanged = data;
		}
	}
}
