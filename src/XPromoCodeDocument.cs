/*
 * Records the outcome of the last promo code exchange. A failure only clears the success flag and
 * leaves LastProductId at the product of the last success, so that id describes the latest
 * exchange only while LastExchangeSucceeded is true.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPromoCodeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPromoCodeDocument");

		public override uint ID
		{
			get
			{
				return XPromoCodeDocument.uuID;
			}
		}

		public bool LastExchangeSucceeded { get; private set; }

		public uint LastProductId { get; private set; }

		public void SuccessExchange(uint productId)
		{
			this.LastExchangeSucceeded = true;
			this.LastProductId = productId;
		}

		public void FailExchange()
		{
			this.LastExchangeSucceeded = false;
		}
	}
}
