using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Finds the entity's way through a scene that has a navigation map.
	/// </summary>
	internal class XNavigationComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNavigationComponent");

		public override uint ID
		{
			get
			{
				return XNavigationComponent.uuID;
			}
		}

		// While off, the entity is not moved along a way.
		public bool Enabled { get; set; } = true;

		// Whether the entity is moving along a way at present.
		public bool IsOnNav { get; set; }

		// Stops the move along the way in progress.
		public void Interrupt()
		{
			this.IsOnNav = false;
		}
	}
}
