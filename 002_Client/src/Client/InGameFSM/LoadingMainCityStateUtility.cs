using Unique.Web;
using Client.GameFSM;
using Client.Stages;

namespace Client.InGameFSM
{
    /// <summary>
    /// Script-facing helper for the state that loads the main city: one LoadingStateAid per visit
    /// gathers the city stage and the extra web nodes; IsLoaded turns true when they are loaded.
    /// </summary>
    [Lua.Wrappable]
    public class LoadingMainCityStateUtility
    {
        public static LoadingMainCityStateUtility Instance = new LoadingMainCityStateUtility();

        public LoadingStateAid Aid { get; private set; }

        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Cleared at each role login and set when the server reports its sync complete.
        /// </summary>
        public bool ServerSyncCompleted { get; set; }

        public void OnEnter()
        {
            IsLoaded = false;
            Aid = new LoadingStateAid();
        }

        public void OnExit()
        {
            KillAid();
        }

        public void AddWebNode(IWebNode node)
        {
            Aid.GetWebNodePreloader().Add(node);
        }

        /// <summary>
        /// Queues the city's stage with the nodes added so far and starts loading them.
        /// </summary>
        public void EnterCity(int stageId)
        {
            Aid.LoadClientStage(stageId, LevelDifficulty.Level1);
            Aid.StartLoading(group => IsLoaded = true);
        }

        public void KillAid()
        {
            if (Aid != null)
            {
                Aid.Kill();
                Aid = null;
            }
        }
    }
}
