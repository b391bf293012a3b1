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
	}
}
