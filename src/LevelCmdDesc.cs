/*
 * Pairs a level command with its string parameters and state; Reset sets the state back to
 * Cmd_In_Queue but leaves cmd and Param as they are.
 */
using System.Collections.Generic;

namespace XMainClient
{
    class LevelCmdDesc
    {
        public LevelCmd			cmd;
        public List<string>		Param = new List<string>();
        public XCmdState		state;

        public void Reset()
        {
            state = XCmdState.Cmd_In_Queue;
        }
    }
}
