/*
 * Checks the auto-fight plans that PlannerUtility builds for a stage. PlanPaths writes three
 * metadata records to a stream and loads them into a new GameMetadataManager. It then adds the
 * stage's monsters and sets the AI descriptor on the loaded templates. Finally it builds the tree
 * and flattens each of its paths into monster ids joined by ">". State builds one AI state that
 * spawns the given monsters. The tests compare the sorted path lists produced for different
 * transition expressions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Client;
using Metadata;
using Unique.AIEngine.Planners;
using Unique.IO;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// PlannerUtility builds a stage's auto-fight tree with BehaviourTreeCreator: the victory
    /// monster 9 spawns in the stage AI's second state, entered from the first (which spawns 21
    /// and 22) when the transition's condition expression over "21 in a state" (1) and "22 in a
    /// state" (2) holds.
    /// </summary>
    public class BehaviourTreeTests
    {
        /// <summary>
        /// Returns one string per tree path, sorted, such as "21&gt;9"; normalStates become the
        /// normal AI's states, and none are passed in most tests.
        /// </summary>
        static List<string> PlanPaths(string condition, params AIStateDescriptor[] normalStates)
        {
            // AI template 500, achievement 600 (kill monster 9) and stage 300 with AI 500, as the
            // reader makes them; the AI's states and the stage's units are filled in below.
            MemoryStream file = new MemoryStream();
            using (OctetsWriter w = new OctetsWriter(file, OctetsMode.LittleEndian))
            {
                w.Write(1); w.Write(3);
                w.Write((ushort)MetadataType.AITemplate); w.Write(false); w.Write(""); w.Write(500);
                w.Write((ushort)MetadataType.StageAchievementTemplate); w.Write(0); w.Write(1); w.Write(true); w.Write(0); w.Write(4); w.Write(9); w.Write(1);
                w.Write(""); w.Write(""); w.Write(false); w.Write(true); w.Write(false); w.Write(false); w.Write(false); w.Write(""); w.Write(600);
                w.Write((ushort)MetadataType.StageTemplate); w.Write(""); w.Write(500); w.Write(0); w.Write(0); w.Write(0); w.Write(false); w.Write(false);
                for (int i = 0; i < 13; i++) w.Write(0);
                // Each record ends with its template id: 500, 600 and 300, which GetTemplate and
                // the ClientStageTemplate below look up.
                w.Write(false); w.Write(""); w.Write(300);
            }
            GameMetadataManager meta = new GameMetadataManager();
            meta.LoadRawStream(new MemoryStream(file.ToArray()), false);
            // The stage record written above carries no units, so monsters 9, 21 and 22 are added
            // to stage 300 after loading.
            foreach (int id in new[] { 9, 21, 22 })
                meta.GetTemplate<StageTemplate>(300).normalMonsterDatas.Add(new NormalMonsterMetadata { id = id, type = StageUnitMetadataType.NormalMonster });

            AIStateDescriptor start = State(1, 21, 22);
            // The start state's single transition leads to state type 2; condition ids 1 and 2 are
            // the FSM-state checks on units 21 and 22 that the expression text refers to.
            start.targetStates.Add(new TargetStateDescriptor
            {
                targetStateType = 2,
                complexConditionData = new ComplexConditionData
                {
                    expression = condition,
                    conditions =
                    {
                        new CharacterFSMStateDescriptor { id = 1, target = new ObjectData { id = 21 } },
                        new CharacterFSMStateDescriptor { id = 2, target = new ObjectData { id = 22 } }
                    }
                }
            });
            // The special FSM begins at index 0, the start state; its second state spawns monster
            // 9.
            AISubFSMDescriptor fsm = new AISubFSMDescriptor { startStateIndex = 0, states = new List<AIStateDescriptor> { start, State(2, 9) }, text = "" };
            meta.GetTemplate<AITemplate>(500).descriptor = new AIDescriptor
            {
                normalAI = new AISubFSMDescriptor { states = new List<AIStateDescriptor>(normalStates), text = "" },
                specialAI = new List<AISubFSMDescriptor> { fsm }
            };

            // completedConditionAchievements names achievement 600, the record written above.
            BehaviourTree tree = PlannerUtility.CreateBehaviourTree(
                new ClientStageTemplate { stageID = 300, difficulty = 1, completedConditionAchievements = new[] { 600 } });
            List<string> paths = new List<string>();
            // Paths is an enumerator, not an enumerable, so it is advanced by hand with MoveNext
            // and read through Current.
            var e = tree.Paths;
            while (e.MoveNext())
                paths.Add(string.Join(">", e.Current.Select(n => ((StageUnitGoal)n).meta.id)));
            // Sorting makes the comparison independent of the order in which the tree yields its
            // paths.
            paths.Sort();
            return paths;
        }

        /// <summary>
        /// The state's single actor runs one spawn action listing the given ids as normal monsters;
        /// the state has no transitions until the caller adds them.
        /// </summary>
        static AIStateDescriptor State(int type, params int[] spawned)
        {
            SpawnStageUnitDescriptor spawn = new SpawnStageUnitDescriptor { levelDifficultyMask = 1 };
            foreach (int id in spawned)
                spawn.metaList.Add(new ObjectMeta { metaType = StageUnitMetadataType.NormalMonster, id = id });
            return new AIStateDescriptor
            {
                stateType = type, text = "", targetStates = new List<TargetStateDescriptor>(),
                actorData = new List<ActorData> { new ActorData { actor = new ObjectData(), actions = new List<ActionDescriptor> { spawn } } }
            };
        }

        [Fact]
        public void OrConditionGivesOneBranchPerAlternative()
        {
            // Either 21 or 22 in its state satisfies "1 || 2", so each gives its own branch before
            // 9.
            Assert.Equal(new[] { "21>9", "22>9" }, PlanPaths("1 || 2"));
        }

        [Fact]
        public void AndConditionJoinsBothAndNegationPlansNothing()
        {
            // Both conditions are needed, so 21 and then 22 come before 9 on one path; with "!2"
            // the result is a single empty path, nothing planned.
            Assert.Equal(new[] { "21>22>9" }, PlanPaths("1 && 2"));
            Assert.Equal(new[] { "" }, PlanPaths("1 && !2"));
        }

        [Fact]
        public void AUnitAlsoSpawnedByTheNormalAIStillPlans()
        {
            // The normal AI's spawn entries carry FSM index -1.
            Assert.Equal(new[] { "21>9", "22>9" }, PlanPaths("1 || 2", State(1, 21)));
        }
    }
}
