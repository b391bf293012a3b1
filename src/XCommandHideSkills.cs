/*
 * Tutorial command that disables up to three battle skills whose indexes come from its parameters,
 * then calls publicModule and returns true.
 */
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
	namespace Tutorial
	{
		namespace Command
		{
			class XCommandHideSkills :XBaseCommand
			{
				public override bool Execute()
				{
					// Each non-empty parameter is parsed as an index and empty ones are skipped,
					// so param1 "2" with the others empty disables only index 2.
					if ( !string.IsNullOrEmpty(_cmd.param1) )
					{
                        Hide(int.Parse(_cmd.param1));
					}
					if ( !string.IsNullOrEmpty(_cmd.param2) )
					{
                        Hide(int.Parse(_cmd.param2));
					}
					if ( !string.IsNullOrEmpty(_cmd.param3) )
					{
                        Hide(int.Parse(_cmd.param3));
					}
					publicModule();
					return true;
				}
                private void Hide(int idx)
                {
                    // If the battle UI is not loaded, the index is dropped and Execute still
                    // returns true.
                    if (XMainClient.UI.UICommon.DlgBase<XMainClient.UI.BattleMain, XMainClient.UI.BattleMainBehaviour>.singleton.IsLoaded())
                        XMainClient.UI.UICommon.DlgBase<XMainClient.UI.BattleMain, XMainClient.UI.BattleMainBehaviour>.singleton.SkillHandler.DisableSkill(idx);
                }
			}
		}
	}
}
