/*
 * Describes a client stage to build by adding difficulty, battle level and an optional affix list
 * to the base stage ID.
 */
using Unique.Stages;
using System.Collections.Generic;

namespace Client.Stages
{
    /// <summary>
    /// 客户端ClientStage构建描述
    /// </summary>
    public class ClientStageDescriptor : StageDescriptor
    {
        public readonly LevelDifficulty difficulty;
        public readonly int battleLevel;
        public List<int> affixes;


        /// <summary>
        /// The affixes are copied into a new list, so later changes to the caller's list do not
        /// reach the descriptor; a null argument leaves affixes null.
        /// </summary>
        public ClientStageDescriptor(int stageID, LevelDifficulty difficulty_, int battleLevel_ = 0, List<int> affixes_ = null)
            : base(stageID)
        {
            this.difficulty = difficulty_;
            this.battleLevel = battleLevel_;
            if (affixes_ != null)
            {
                this.affixes = new List<int>(affixes_);
            }
        }
    }
}
