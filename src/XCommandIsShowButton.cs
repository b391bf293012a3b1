/*
 * Tutorial command that shows or hides a named button. param1 names the button and param2 gives
 * the state.
 */
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	namespace Tutorial
	{
		namespace Command
		{
			class XCommandIsShowButton :XBaseCommand
			{
				public override bool Execute()
				{
					if (_cmd.param1 == null || _cmd.param2 == null)
						return false;
					bool state;
					// Zero means hidden and any other integer means shown, so "0" gives false and
					// "3" gives true.
					if (int.Parse(_cmd.param2) == 0)
						state = false;
					else
						state = true;
					// Only LearnSkillButton is handled. Any other name still calls publicModule
					// and returns true.
					if (_cmd.param1 == "LearnSkillButton")
					{
						SetLearnSkillButtonState(state);
					}
					publicModule();
					return true;
				}

				private void SetLearnSkillButtonState(bool state)
				{
					XMainClient.UI.UICommon.DlgBase<XSkillTreeView, XSkillTreeBehaviour>.singleton.SetLearnSkillButtonState(state);
				}
			}
		}
	}
}
