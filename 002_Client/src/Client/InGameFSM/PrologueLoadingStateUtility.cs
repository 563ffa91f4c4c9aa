using UnityEngine;

using Unique.Res;
using Unique.UIEngine;
using Unique.FSM;
using Unique.StageUnits;
using Unique.Web;
using Unique.SceneLayers;

using Client.InputEvent;
using Client.GameFSM;
using Client.Res;
using Client.Character;
using Client.Transform.Calculation;
using Client.UI.Controller;
using Client.Models;
using Play.Core.Battle;
using Play.Core.Character;
using Play.Core.Character.Instantiater;
using Play.Core.Character.Synchronizer;
using Play.Core.Plot;

namespace Client.InGameFSM
{
    [Lua.Wrappable]
    public class PrologueLoadingStateUtility
    {
        public static PrologueLoadingStateUtility Instance = new PrologueLoadingStateUtility();

        public void OnEnter()
        {
			// Records statistic point 108 each time the prologue loading state is entered.
			DotStatistics.Statistics(108);
        }

        public void OnExit()
        {
        }
    }
}
