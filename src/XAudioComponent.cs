/*
 * Gives the entity's sound component its id, the XHash of its class name.
 */
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// Plays the entity's sounds.
	/// </summary>
	internal class XAudioComponent : XComponent
	{
		/// <summary>
		/// Computed once per type, so every instance reports the same ID.
		/// </summary>
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAudioComponent");

		public override uint ID
		{
			get
			{
				return XAudioComponent.uuID;
			}
		}
	}
}
