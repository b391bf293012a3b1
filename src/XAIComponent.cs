using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The entity's AI.
	/// </summary>
	internal class XAIComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XAIComponent");

		public override uint ID
		{
			get
			{
				return XAIComponent.uuID;
			}
		}

		// Whether the AI is engaged with a target.
		public bool IsFighting { get; set; }

		// The timers of the AI's delayed events, to kill with the AI.
		public List<uint> TimerToken = new List<uint>();
	}
}
