using XMainClient.UI.UICommon;

namespace XMainClient.UI
{
	/// <summary>
	/// The notice that the guild mine's fight with an enemy guild begins.
	/// </summary>
	internal class GuildMinePVPBeginView : DlgBase<GuildMinePVPBeginView, GuildMinePVPBeginBehaviour>
	{
		public override string fileName
		{
			get
			{
				return "Guild/GuildMine/GuildMinePVPBegin";
			}
		}
	}
}
