using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's input of moves and actions.
	/// </summary>
	internal class XInput : XSingleton<XInput>
	{
		// While set, the player's input moves nothing.
		public bool Freezed { get; set; }
	}
}
