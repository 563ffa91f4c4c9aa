/*
 * Builds a grid of influence values for one camp over the area reached by lighting up from a
 * source point. Each grid cell holds ally and enemy counts and an influence value. Update rebuilds
 * the whole grid: it clears every cell, adds one contribution per allied or hostile object of the
 * accepted types, then propagates the values. It also bumps Version so readers can tell that the
 * data changed. Queries read a cell by position, and FindSafestPosition walks nearby cells for the
 * highest influence. Initialize or InitFrom must run before Update or any query, since they create
 * the underlying map; only Tick checks for its absence.
 */
using Client.Character;
using Metadata;
using System;
using System.Collections.Generic;
using Unique;
using Unique.Navigation;
using Unique.Scene;
using Unique.Skill;
using Unique.StageUnits;
using UnityEngine;


namespace Client.StageUnits
{
    public class InfluenceMap
    {
        /// <summary>
        /// Settings kept for the map's lifetime. InitFrom copies the struct, so both maps then hold
        /// references to the same manager and influence calculator objects.
        /// </summary>
        public struct InflMapInitParameter
        {
            public Vector3 lightSource;
            public Action onLightUpCompleted;
            public float gridSize;
            public GameStageUnitManager stageUnitManager;
            public IInflCalculator inflCalculator;
        }

        /// <summary>
        /// Decides, through the partner and enemy checks, which objects count as allies or enemies
        /// during Update.
        /// </summary>
        public EffectCampType Camp { get; set; }
        public int GridCount { get { return _map.GridCount; } }
        /// <summary>
        /// Reset to 0 on initialization and incremented once per Update, so an unchanged value
        /// means the cells have not been rebuilt since it was last read.
        /// </summary>
        public uint Version { get; private set; }

        public void Initialize(InflMapInitParameter parameter)
        {
            this._initParameter = parameter;
            Version = 0;

            _map = new InfluenceMapImpl(parameter.gridSize, parameter.lightSource);
            // The caller's completion callback is handed to LightUp, which builds the cells
            // starting from the light source.
            _map.LightUp(parameter.lightSource, parameter.onLightUpCompleted);
            _InitInfluenceUpdater();
        }

        public void InitFrom(InfluenceMap other)
        {
            this._initParameter = other._initParameter;
            Version = 0;
            // Copies the grid layout from another map instead of lighting up again; Version
            // restarts at 0 and Camp is left for the caller to set.
            _map = new InfluenceMapImpl(this._initParameter.gridSize, this._initParameter.lightSource);

            _map.InitFrom(other._map);
            _InitInfluenceUpdater();
        }

        public float GetInfluence(Vector3 position)
        {
            var database = _map.GetDatabase(position);
            // Positions outside every cell yield NaN, so callers must test with float.IsNaN;
            // ordinary comparisons against NaN are always false.
            if (database == null)
            {
                // 为了兼容.NET基础库Nan返回没有使用0或者NULL的.
                return Mathf.NaN;
            }

            return database.influence;
        }

        /// <summary>
        /// Higher influence is treated as safer; DebugDraw marks negative cells as dangerous. The
        /// return value is the chosen cell's influence, or negative infinity if no visited cell had
        /// a value.
        /// </summary>
        public float FindSafestPosition(out Vector3 safePosition, Vector3 current, float dangerThreshold, int searchRadius = -1)
        {
            safePosition = current;
            var max = float.NegativeInfinity;
            Vector3 ans = Vector3.zero;
            _map.Iterate(current, candidate =>
                {
                    // NaN cells fail both comparisons and are skipped. A cell above
                    // dangerThreshold is recorded immediately and the callback returns false;
                    // otherwise the best value seen so far is kept.
                    var influence = this.GetInfluence(candidate);

                    // 可以控制最大搜索范围来降低寻路损耗
                    if (influence > dangerThreshold)
                    {
                        max = influence;
                        ans = candidate;
                        return false;
                    }
                    if (influence > max)
                    {
                        max = influence;
                        ans = candidate;
                    }
                    return true;
                }, searchRadius);

            debugSafestPosition = ans;

            // If no cell qualified, ans is still Vector3.zero and that point is height-fixed. The
            // initial assignment of current only satisfies the out rule.
            safePosition = NavUtility.FixHeight(ans, 0.5f, 2.0f, true);
            return max;
        }

        public void Tick()
        {
            if (_map != null)
            {
                _map.Tick();
            }
        }

        /// <summary>
        /// The order matters: clear, then accumulate every object, then propagate, so propagation
        /// sees the full set of contributions from this update only.
        /// </summary>
        public void Update()
        {
            var beginTime = Time.realtimeSinceStartup;

            ++Version;
            _map.ClearAllDatabases();
            // Only the object types in _acceptedObjects are visited, each passed to the updater
            // built by _InitInfluenceUpdater.
            _initParameter.stageUnitManager.IterateTransformObjects(_acceptedObjects, _influenceUpdater);
            _map.Propagate();

            var elapsedTime = Time.realtimeSinceStartup - beginTime;
            if (elapsedTime > 0.001f)
            {
            }
        }

        /// <summary>
        /// Two passes: the first finds the largest absolute influence, the second draws each cell
        /// scaled against it.
        /// </summary>
        public void DebugDraw()
        {
            var maxInfluence = 0.0f;
            var it = _map.GetEnumerator();
            while (it.MoveNext())
            {
                // Uses the absolute value so that strongly negative cells set the scale.
                maxInfluence = Mathf.Max(Mathf.Abs(it.Current.database.influence), maxInfluence);
            }

            var drawIt = _map.GetEnumerator();
            while (drawIt.MoveNext())
            {
                _DrawGrid(drawIt.Current.position, maxInfluence);
            }

            _DebugShowSafestPosition();

            var hostPosition = PlayerManager.Instance.GetHostPlayer().GetPosition();
            _DebugShowAdjacencyList(hostPosition);
        }

        private void _DebugShowPositionGridID(Vector3 center)
        {
            var database = _map.GetDatabase(center);
            string message = string.Empty;
            // Logs only on transitions, either leaving the grid or entering a different cell,
            // tracked through _debugLastDatabaseID.
            if (database == null && _debugLastDatabaseID > 0)
            {
                message = "Left influence grid";
                _debugLastDatabaseID = -1;
            }
            else if (database != null && database.ID != _debugLastDatabaseID)
            {
                message = "Entered grid ID: " + database.ID;
                _debugLastDatabaseID = database.ID;
            }

            if (!string.IsNullOrEmpty(message))
            {
                Console.Warning.WriteLine(message);
            }
        }

        private void _DebugShowAdjacencyList(Vector3 center)
        {
            var nodes = _map.GetAdjacencyNodes(center);
            if (nodes == null)
            {
                return;
            }

            foreach (var node in nodes)
            {
                Debug.DrawLine(center, node, InflMapUtility.lineColor);
            }
        }

        private void _DebugShowSafestPosition()
        {
            InflMapUtility.DrawDiagonalLines(debugSafestPosition, _initParameter.gridSize, InflMapUtility.safeColor);
        }

        private void _DrawGrid(Vector3 center, float maxInfluence)
        {
            InflMapUtility.DrawRectangle(center, _initParameter.gridSize, InflMapUtility.lineColor);
            var influence = GetInfluence(center);
            if (influence < 0)
            {
                // The tint scales with relative danger: with a maximum of 8, a cell at -2 is drawn
                // at 0.25 of the danger colour.
                var ratio = Mathf.Abs(influence) / maxInfluence;
                InflMapUtility.DrawDiagonalLines(center, _initParameter.gridSize, InflMapUtility.danagerousColor * ratio);
            }
        }

        /// <summary>
        /// An enemy by camp is still ignored if it is an NPC whose monster type is one of the four
        /// listed kinds.
        /// </summary>
        private bool _IsEnemy(Character.Character character)
        {
            if (EffectData.IsEnemy(Camp, character.Camp) == false)
            {
                return false;
            }

            // 游戏机制上,可破坏物\宝箱\杀人蜂箱\交互物 都没有攻击力,或者攻击行为
            if (character is NPC)
            {
                var npc = character as NPC;
                var monsterType = npc.TemplateData.attribute.MonsterType;
                if (monsterType == MonsterType.Breakable
                    || monsterType == MonsterType.Cheast
                    || monsterType == MonsterType.Interactive
                    || monsterType == MonsterType.Kurogo)
                {
                    // 认为没有印象力
                    return false;
                }
            }
            return true;
        }

        private void _UpdateAlly(Character.Character ally)
        {

            // Database.delta is one shared scratch record, so it is cleared and fully rewritten
            // before each UpdateDatabase call. Allies add a count but no influence.
            Database.delta.Clear();
            Database.delta.influence = 0;
            Database.delta.alliesCount = 1;
            _map.UpdateDatabase(ally.GetPosition(), Database.delta);
        }
        private void _UpdateEnemy(Character.Character enemy)
        {
            Database.delta.Clear();
            // An enemy's influence value comes from the configured calculator, given the grid
            // size; the enemy also adds one to the enemy count.
            Database.delta.influence = _initParameter.inflCalculator.CalcInfluence(enemy, false, _initParameter.gridSize);
            Database.delta.enemiesCount = 1;
            _map.UpdateDatabase(enemy.GetPosition(), Database.delta);
        }

        private void _InitInfluenceUpdater()
        {
            // Built once per initialization and reused every Update. Partners are checked before
            // enemies, objects that are neither are ignored, and every object returns true.
            _influenceUpdater = iterObject =>
            {
                // The character is resolved through the GameStageUnitManager singleton, not
                // through the manager held in the parameters.
                Character.Character character = GameStageUnitManager.Instance.GetCharacter(iterObject);

                // 场景对象的可攻击性
                if (EffectData.IsPartner(Camp, character.Camp))
                {
                    _UpdateAlly(character);
                }
                else if (_IsEnemy(character))
                {
                    _UpdateEnemy(character);
                }

                return true;
            };
        }

        private int _debugLastDatabaseID = -1;
        private Vector3 debugSafestPosition = Vector3.zero;

        #region Metadata
        /// <summary>
        /// Static, so every InfluenceMap visits the same object types.
        /// </summary>
        private static readonly List<int> _acceptedObjects = new List<int>(4)
        {
            ObjectType.ObjectType_Tower,
            ObjectType.Monster,
            ObjectType.ObjectType_Kurogo,
            ObjectType.ObjectType_Breakable,
            ObjectType.ObjectType_Bee,
        };
        #endregion

        private InfluenceMapImpl _map;
        private InflMapInitParameter _initParameter;
        private Func<ITransformObject, bool> _influenceUpdater;
    }
}
