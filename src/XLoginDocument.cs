using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's account with the game's service.
	/// </summary>
	internal class XLoginDocument : XSingleton<XLoginDocument>
	{
		// The customer service is a web page, opened in the device's browser.
		public void RequestCustomerService()
		{
			Application.OpenURL(XSingleton<XGlobalConfig>.singleton.GetValue("CustomerServiceURL"));
		}

		// Whether the device has the Facebook app, as the platform's sign-in reports it; none
		// reports it in this build.
		public bool FacebookAppInstalled { get; set; }

		public bool HasFacebookApp()
		{
			return this.FacebookAppInstalled;
		}

		// The overlay that blocks the login screen while a request is pending.
		public bool BlockUIVisible { get; private set; }

		public void SetBlockUIVisable(bool visible)
		{
			this.BlockUIVisible = visible;
		}

		// Signs in again through the platform.
		public void AutoAuthorization(bool auto)
		{
			XSingleton<XUpdater.XUpdater>.singleton.XPlatform.Login(auto);
		}

		// How the game was launched, as the server tells it.
		public uint LaunchTypeServerInfo { get; private set; }

		public void SetLaunchTypeServerInfo(uint type)
		{
			this.LaunchTypeServerInfo = type;
		}


		// The login queue: the roles ahead of the player and the seconds left, as the server last
		// sent them.
		public uint QueueRoleCount { get; private set; }

		public uint QueueTimeLeft { get; private set; }

		public bool InServerQueue { get; private set; }

		public bool EnteredSelectChar { get; private set; }

		public void WaitForServerQueue(uint rolecount, uint timeleft)
		{
			this.InServerQueue = true;
			this.QueueRoleCount = rolecount;
			this.QueueTimeLeft = timeleft;
		}

		public void EnterToSelectChar()
		{
			this.InServerQueue = false;
			this.EnteredSelectChar = true;
		}
	}
}
