/*
 * Records the best result a player has reached on each difficulty of one stage: a grade, a set of
 * completed achievement ids and a clock gear count. Every accessor goes through
 * _GetDifficultyData, which creates an empty record the first time a difficulty is touched, so
 * reads can add entries as well as writes. The grade and gear setters only ever raise the stored
 * value, so each record keeps a running best. ToString writes the stage id, then one parenthesized
 * group per difficulty in the fixed order Easy, Normal, Hard, Hell, GiveUpHell.
 */
using System.Text;
using Client.Stages;
using System.Collections.Generic;

namespace Client
{
    [Lua.WrappableAttribute]
    public class CompletedStageData
    {
        // difficulty -> complete grade
        private Dictionary<int, DifficultyData> _difficultyData;

        public CompletedStageData(int stageID)
        {
            _difficultyData = new Dictionary<int, DifficultyData>();
            StageID = stageID;
        }

        /// <summary>
        /// Keeps the highest count seen: with 3 stored, passing 2 leaves 3 and passing 5 stores 5.
        /// </summary>
        public void SetClockGearCount(LevelDifficulty difficulty, int clockCount)
        {
            DifficultyData data = _GetDifficultyData(difficulty);
            if (data.clockGearCount < clockCount)
            {
                data.clockGearCount = clockCount;
            }
        }

        public int GetClockGearCount(LevelDifficulty difficulty)
        {
            DifficultyData data = _GetDifficultyData(difficulty);
            return data.clockGearCount;
        }

        /// <summary>
        /// 完成指定的stage achievement
        /// </summary>
        /// <param name="difficulty"></param>
        /// <param name="stageAchievementID"></param>
        public void AddAchievement(LevelDifficulty difficulty, int stageAchievementID)
        {
            DifficultyData data = _GetDifficultyData(difficulty);
            // HashSet.Add ignores an id that is already present, so adding the same achievement
            // twice leaves one entry.
            data.completedAchievements.Add(stageAchievementID);
        }

        /// <summary>
        /// 检查指定的stage achievement是否完成
        /// </summary>
        /// <param name="difficulty"></param>
        /// <param name="stageAchievementID"></param>
        public bool IsAchievementCompleted(LevelDifficulty difficulty, int stageAchievementID)
        {
            DifficultyData data = _GetDifficultyData(difficulty);
            return data.completedAchievements.Contains(stageAchievementID);
        }

        /// <summary>
        /// 设置指定难度的成绩
        /// </summary>
        /// <param name="difficulty"></param>
        /// <param name="grade"></param>
        public void SetGrade(LevelDifficulty difficulty, LevelGradeType grade)
        {
            DifficultyData d = _GetDifficultyData(difficulty);
            // Enum values compare by their underlying numbers, so the grade is replaced only when
            // the new grade's number is greater.
            if (d.grade < grade)
            {
                d.grade = grade;
            }
        }

        public LevelGradeType GetGrade(LevelDifficulty difficulty)
        {
            DifficultyData d = _GetDifficultyData(difficulty);
            return d.grade;
        }

        /// <summary>
        /// Keys by the difficulty's int value and inserts a default record (grade None, no
        /// achievements, gear count 0) on a miss, so a getter on an unplayed difficulty also adds
        /// that record.
        /// </summary>
        private DifficultyData _GetDifficultyData(LevelDifficulty difficulty)
        {
            DifficultyData d;
            if (!_difficultyData.TryGetValue((int)difficulty, out d))
            {
                d = new DifficultyData();
                _difficultyData[(int)difficulty] = d;
            }
            return d;
        }

        /// <summary>
        /// 本地id
        /// </summary>
        public int StageID { get; private set; }

        /// <summary>
        /// Calling this creates all five difficulty records as a side effect; a stage 7 with
        /// nothing recorded prints "7,(None,0)(None,0)(None,0)(None,0)(None,0)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append(StageID);
            buf.Append(',');
            buf.Append(_GetDifficultyData(LevelDifficulty.Easy).ToString());
            buf.Append(_GetDifficultyData(LevelDifficulty.Normal).ToString());
            buf.Append(_GetDifficultyData(LevelDifficulty.Hard).ToString());
            buf.Append(_GetDifficultyData(LevelDifficulty.Hell).ToString());
            buf.Append(_GetDifficultyData(LevelDifficulty.GiveUpHell).ToString());
            return buf.ToString();
        }

        private class DifficultyData
        {
            public LevelGradeType grade = LevelGradeType.None;
            public HashSet<int> completedAchievements;
            public int clockGearCount;

            public DifficultyData()
            {
                completedAchievements = new HashSet<int>();
            }
            public override string ToString()
            {
                StringBuilder buf = new StringBuilder();
                buf.Append('(');
                buf.Append(grade.ToString());
                buf.Append(',');
                // Achievements come out in the set's enumeration order, which is not sorted, and
                // each is followed by a comma, so the gear count is always last: grade A,
                // achievements 1 and 2 and 3 gears give "(A,1,2,3)".
                HashSet<int>.Enumerator enumerator = completedAchievements.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    buf.Append(enumerator.Current);
                    buf.Append(',');
                }
                buf.Append(clockGearCount);
                buf.Append(')');
                return buf.ToString();
            }
        }
    }
}
