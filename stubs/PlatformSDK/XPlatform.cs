// Stand-in for the platform SDK behind XUpdater.XPlatform (ads, billing, sign-in, the player's album
// and sharing): it records what it is sent. A payment answers unpaid; only a test's own call
// (AnswerPaid) makes it answer otherwise.
using System;
using System.Collections.Generic;

namespace PlatformSDK
{
	public class PaymentOrder
	{
		public int Price;
		public string ParamID;
		public string ParamType;
	}

	public class XPlatform
	{
		public List<PaymentOrder> Payments { get; } = new List<PaymentOrder>();

		public bool AnswerPaid { get; set; }

		// True when the payment was made.
		public bool Pay(int price, string paramID, string paramType)
		{
			this.Payments.Add(new PaymentOrder { Price = price, ParamID = paramID, ParamType = paramType });
			return this.AnswerPaid;
		}

		// The game data it was sent: each a kind and its value.
		public List<KeyValuePair<string, string>> GameExData { get; } = new List<KeyValuePair<string, string>>();

		public void SendGameExData(string type, string data)
		{
			this.GameExData.Add(new KeyValuePair<string, string>(type, data));
		}

		// The tracking events it was sent: each a name and its value.
		public List<KeyValuePair<string, string>> AppsFlyerEvents { get; } = new List<KeyValuePair<string, string>>();

		public void AppsFlyerEvent(string eventName, string eventValue)
		{
			this.AppsFlyerEvents.Add(new KeyValuePair<string, string>(eventName, eventValue));
		}

		// The sign-ins it was asked for: true for an automatic one.
		public List<bool> Logins { get; } = new List<bool>();

		public void Login(bool auto)
		{
			this.Logins.Add(auto);
		}

		// The pictures it was asked to save to the player's album, each a file path; it answers at
		// once through the callback, which writes the picture there.
		public List<string> SavedPictures { get; } = new List<string>();

		public void SavePicture(string path, Action onSaved)
		{
			this.SavedPictures.Add(path);
			onSaved();
		}

		// The pictures it was asked to share.
		public List<string> SharedPictures { get; } = new List<string>();

		public void SharePicture(string path)
		{
			this.SharedPictures.Add(path);
		}
	}
}
