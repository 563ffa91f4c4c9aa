/*
 * Describes why a load is happening and carries the data for that purpose, such as entering a
 * given stage for PVP when that stage's data is missing. Each nested subclass fixes one
 * LoadPurposeType through the base constructor, and GetType returns it.
 */
namespace Client.UI.Controller
{
    //为特定的加载目的准备的相关数据及。比如，为了PVP插入到指定阶段，缺少相应的阶段数据等
    public class LoadPurpose
    {
        public LoadPurpose(LoadPurposeType t)
        {
            _type = t;
        }

        public LoadPurposeType GetType()
        {
            return _type;
        }

        /// <summary>
        /// No constructor here sets these; callers assign both after creation, so they read 0 until
        /// then.
        /// </summary>
        public int StageID;
        public int StageDifficulty;

        #region Derivers

        public class ToGuildWar : LoadPurpose
        {
            public ToGuildWar() : base(LoadPurposeType.ToGuildWar) { }
        }

        public class ToPVPArena : LoadPurpose
        {
            public ToPVPArena() : base(LoadPurposeType.ToPVPArena) { }
        }

        public class ToLadderArena : LoadPurpose
        {
            public ToLadderArena() : base(LoadPurposeType.ToLadderArena) { }
        }
        
        public class ToGuildRob : LoadPurpose
        {
            public ToGuildRob() : base(LoadPurposeType.ToGuildRob) { }
        }

        public class ToClientStage : LoadPurpose
        {
            public ToClientStage() : base(LoadPurposeType.ToClientStage) { }
        }

        #endregion

        private LoadPurposeType _type;
    }
}
