/*
 * Lua-facing hooks for the prologue loading sub-state: entering records statistic 108 through
 * DotStatistics, and exiting does nothing.
 */
using UnityEngine;

using Unique.UIEngine;
using Unique.FSM;
using Unique.StageUnits;
using Unique.Web;

using Client.GameFSM;
using Client.Character;
using Client.UI.Controller;

namespace Client.InGameFSM
{
    [Lua.Wrappable]
    public class PrologueLoadingStateUtility
    {
        public static PrologueLoadingStateUtility Instance = new PrologueLoadingStateUtility();

        public void OnEnter()
        {
			DotStatistics.Statistics(108);
        }

        public void OnExit()
        {
        }
    }
}
