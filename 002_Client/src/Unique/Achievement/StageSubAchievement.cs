/*
 * Describes one sub-achievement as a fixed set of integers and turns it into a SubAchievement
 * through a static table of builder functions keyed by type. The table starts empty, so entries
 * must be added through the protected _methods before Create can build anything. The Instance
 * setter is protected, so a subclass supplies the singleton. Create looks up data.type and returns
 * null, with an error line, for types that are not registered.
 */
using System;

namespace Unique.Achievement {

    public struct StageSubAchievementDescriptor {
        public readonly int id;
        public readonly int type;
        public readonly int param;
        public readonly int param2;
        public readonly int history;
        /// <summary>
        /// index_ is stored as id. The fields are readonly, so a descriptor cannot change after
        /// construction.
        /// </summary>
        public StageSubAchievementDescriptor(int index_, int type_, int param_, int param2_, int history_) {
            this.id = index_;
            this.type = type_;
            this.param = param_;
            this.param2 = param2_;
            this.history = history_;
        }
        public override string ToString() {
            return string.Format("type:{0} param:{1} param2:{2} history:{3} id:{4}", this.type, this.param, this.param2, this.history, this.id);
        }
    }

    public class StageSubAchievementFactory {
        /// <summary>
        /// Shared by all factory instances. The static constructor allocates it once per type.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<int, System.Func<StageSubAchievementDescriptor, SubAchievement>> _methods;

        protected StageSubAchievementFactory() { }

        static StageSubAchievementFactory() {
            _methods = new System.Collections.Generic.Dictionary<int, Func<StageSubAchievementDescriptor, SubAchievement>>();
        }

        /// <summary>
        /// Returns null for an unregistered type, so callers must check the result before using it.
        /// </summary>
        public SubAchievement Create(StageSubAchievementDescriptor data) {
            if (_methods.ContainsKey(data.type)) {
                return _methods[data.type](data);
            }
            Console.Error.WriteLine("Unknown achievement type : " + data.type);
            return null;
        }

        public static StageSubAchievementFactory Instance {
            get;
            protected set;
        }
    }
}
