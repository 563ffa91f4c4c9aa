/*
 * Decides whether the local player can interact with nearby stage objects and records the chosen
 * interaction. Each InteractiveScanner subclass builds one checker delegate. The delegate resolves
 * an ObjectData to its stage unit through GameStageUnitManager, filters by unit type and tests the
 * unit with an InteractiveUtility rule. On success it calls InteractController.Instance.Set with a
 * matching interaction type. FindInteractiveObject runs one scanner over a list and stops at the
 * first accepted object, while IsInteractiveObjectActive later re-tests the object held by
 * InteractController and resets the controller once no rule accepts it.
 */
using System.Collections.Generic;

using UnityEngine;

using Client.StageUnits;
using Client.Stages;
using Metadata;
using Unique.StageUnits;
using Client.LuaDelegate;
using Unique.Collections;

namespace Client
{
    //交互工具类：用于检查游戏对象是否属于交互范围
    public static class InteractiveUtility
    {
        ///<summary>
        ///MonsterInteractiveChecker
        ///</summary>
        public static bool IsMonsterInteractive(Monster monster, PlayerUnit host)
        {
            // A null unit, as produced by a failed "as Monster" cast, counts as not interactive;
            // host is dereferenced without a check and must be non-null.
            if (monster == null)
            {
                return false;
            }

            // Squared distances avoid a square root: host at (0,0,0) and monster at (2,0,2) give
            // 8, inside when FixedInteractRadiusSquared is 9; the test is strict, so a point
            // exactly on the radius is outside.
            float distSqr = (monster.GetPosition() - host.GetPosition()).sqrMagnitude;
            bool isInInterative = distSqr < monster.FixedInteractRadiusSquared;

            return isInInterative;
        }

        ///<summary>
        ///FishPondInteractiveChecker
        ///</summary>
        public static bool IsFishPondInteractive(FishPondUnit fishPontUnit, PlayerUnit host)
        {
            if (fishPontUnit == null)
            {
                return false;
            }
            if (Game.Instance == null)
            {
                return false;
            }
            // While CurrentBattleType is anything other than -1, the pond is usable only if
            // FishManager still reports at least one remaining hook; at -1 the hook count is not
            // consulted.
            if (Game.Instance.CurrentBattleType != -1 && FishManager.Instance.getRemainHookTimes() <= 0)
            {
                return false;
            }

            // Reach is decided by the pond's own area test on the host position rather than by a
            // radius.
            return fishPontUnit.IsInFishPond(host.GetPosition());
        }

        ///<summary>
        ///GadgetInteractiveChecker
        ///</summary>
        public static bool IsGadgetInteractive(Gadget gadget, PlayerUnit host)
        {
            if (gadget == null)
            {
                return false;
            }

            // Same strict squared-radius rule as for monsters, using the gadget's own radius.
            float distSqr = (gadget.GetPosition() - host.GetPosition()).sqrMagnitude;
            return distSqr < gadget.FixedInteractRadiusSquared;
        }

        ///<summary>
        ///TherionInteractiveChecker
        ///</summary>
        public static bool IsTherionInteractive(Monster therion, PlayerUnit host)
        {
            if (therion == null)
            {
                return false;
            }

            float distSqr = (therion.GetPosition() - host.GetPosition()).sqrMagnitude;
            // Being in range is required but not enough; at least one god stone must also be
            // active.
            if (!(distSqr < therion.FixedInteractRadiusSquared))
            {
                return false;
            }

            // Every GodStoneTemplate key is checked in turn, so an empty table makes every therion
            // non-interactive.
            TemplateTable godStoneTable = MetadataManager.Instance.GetTemplateTable<GodStoneTemplate>(false);
            foreach (var key in godStoneTable.Keys)
            {
                if (GodStoneManager.IsGodStoneActive(key))
                {
                    return true;
                }
            }

            return false;
        }

        ///<summary>
        ///FindInteractiveObject
        ///</summary>
        public static ObjectData FindInteractiveObject(List<ObjectData> container, PlayerUnit host, InteractiveScanner scanner)
        {
            // Order matters: the first accepted entry wins, and because checkers call
            // InteractController.Set on success, the controller holds that object afterwards. A
            // null list or scanner yields null.
            if (container != null && scanner != null)
            {
                for (int i = 0, count = container.Count; i < count; ++i)
                {
                    ObjectData objectData = container[i];
                    if (scanner.Scan(objectData, host))
                    {
                        return objectData;
                    }
                }
            }

            return null;
        }
    }

    ///<summary>
    ///InteractiveScanner:交互扫描器
    ///</summary>
    public abstract class InteractiveScanner
    {
        /// <summary>
        /// Built once per scanner, so repeated Scan calls reuse the same delegate instead of
        /// allocating one each time.
        /// </summary>
        protected InteractiveChecker _interactiveChecker;

        public delegate bool InteractiveChecker(ObjectData data, PlayerUnit host);

        public InteractiveScanner()
        {
            // This virtual call runs from the base constructor before any subclass constructor
            // body, so an override cannot rely on subclass instance fields being set.
            _interactiveChecker = _AllocInteractiveChecker();
        }

        protected abstract InteractiveChecker _AllocInteractiveChecker();

        /// <summary>
        /// Besides answering, the checker may change InteractController as a side effect when it
        /// accepts the object.
        /// </summary>
        public bool Scan(ObjectData data, PlayerUnit host)
        {
            return _interactiveChecker(data, host);
        }

        public static bool IsInteractiveObjectActive(PlayerUnit host)
        {
            ObjectData interactiveObject = InteractController.Instance.InteractiveObject;
            if (interactiveObject != null)
            {
                StageUnit stageUnit = stageUnitManager.GetStageUnit(interactiveObject);
                // The unit is cast to each candidate type; failed casts give null, which every
                // rule rejects, so only rules matching the unit's real type can succeed. The fish
                // pond rule re-checks the hook count, so running out of hooks can end an active
                // fishing interaction.
                if (InteractiveUtility.IsMonsterInteractive(stageUnit as Monster, host) ||
                    InteractiveUtility.IsGadgetInteractive(stageUnit as Gadget, host) ||
                    InteractiveUtility.IsTherionInteractive(stageUnit as Monster, host) ||
                    InteractiveUtility.IsFishPondInteractive(stageUnit as FishPondUnit, host))
                {
                    return true;
                }
                else
                {
                    // Clears the held interaction once its object is out of reach or no longer
                    // qualifies, so later calls start from no object.
                    InteractController.Instance.Reset();
                }
            }

            return false;
        }

        protected static GameStageUnitManager stageUnitManager
        {
            get
            {
                return GameStageUnitManager.Instance;
            }
        }
    }

    ///<summary>
    ///InteractiveGadgetScanner:交互式机关扫描器
    ///</summary>
    public class InteractiveGadgetScanner : InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData gadgetData, PlayerUnit host)
            {
                // Units that are not gadgets fail the cast and are rejected here.
                Gadget gadget = stageUnitManager.GetStageUnit(gadgetData) as Gadget;
                if (gadget == null)
                {
                    return false;
                }

                bool isInInterative = InteractiveUtility.IsGadgetInteractive(gadget, host);
                if (isInInterative)
                {
                    InteractController.Instance.Set(InteractTypeDef.TriggerGadget, gadgetData);
                    return true;
                }

                return false;
            };
        }
    }

    ///<summary>
    ///InteractiveChestScanner：交互式宝箱扫描器
    ///</summary>
    public class InteractiveChestScanner : InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData chestData, PlayerUnit host)
            {
                Monster chest = stageUnitManager.GetStageUnit(chestData) as Monster;
                // Only monsters whose DetailMonsterType is Cheast are handled; other monsters are
                // left to the other scanners.
                if (chest == null || chest.DetailMonsterType != MonsterType.Cheast)
                {
                    return false;
                }

                bool isInInterative = InteractiveUtility.IsMonsterInteractive(chest, host);
                if (isInInterative)
                {
                    InteractController.Instance.Set(InteractTypeDef.OpenChest, chestData);
                    return true;
                }

                return false;
            };
        }
    }

    ///<summary>
    ///InteractiveNpcScanner：交互式NPC扫描器
    ///</summary>
    public class InteractiveNpcScanner : InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData npcData, PlayerUnit host)
            {
                Monster npc = stageUnitManager.GetStageUnit(npcData) as Monster;
                // Only monsters of type Interactive count as NPCs for this scanner.
                if (npc == null || npc.DetailMonsterType != MonsterType.Interactive)
                {
                    return false;
                }

                bool isInInterative = InteractiveUtility.IsMonsterInteractive(npc, host);
                if (isInInterative)
                {
                    InteractController.Instance.Set(InteractTypeDef.InteractWithNpc, npcData);
                    return true;
                }

                return false;
            };
        }
    }

    ///<summary>
    ///FishingInteractiveScanner:交互式钓鱼扫描器
    ///</summary>
    public class FishingScanner: InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData fishPond, PlayerUnit host)
            {
                FishPondUnit fishPondUnit = stageUnitManager.GetStageUnit(fishPond) as FishPondUnit;
                if (fishPondUnit == null)
                {
                    return false;
                }

                // The fishing interaction is recorded, but the checker always reports no match, so
                // FindInteractiveObject keeps scanning and never returns a pond.
                if (InteractiveUtility.IsFishPondInteractive(fishPondUnit, host))
                {
                    InteractController.Instance.Set(InteractTypeDef.Fishing, fishPond);
                }

                return false;
            };
        }
    }

    ///<summary>
    ///InteractiveTherionScanner：交互式魔物扫描器
    ///</summary>
    public class InteractiveTherionScanner : InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData therionData, PlayerUnit host)
            {
                Monster therion = stageUnitManager.GetStageUnit(therionData) as Monster;
                // Only monsters of type Therion are handled, and IsTherionInteractive adds the god
                // stone requirement.
                if (therion == null || therion.DetailMonsterType != MonsterType.Therion)
                {
                    return false;
                }

                bool isInInterative = InteractiveUtility.IsTherionInteractive(therion, host);
                if (isInInterative)
                {
                    InteractController.Instance.Set(InteractTypeDef.InteractWithTherion, therionData);
                    return true;
                }

                return false;
            };
        }
    }

    ///<summary>
    ///InteractiveEncounterScanner：交互式野战扫描器
    ///</summary>
    public class InteractiveEncounterScanner : InteractiveScanner
    {
        protected override InteractiveChecker _AllocInteractiveChecker()
        {
            return delegate(ObjectData obejctData, PlayerUnit host)
            {
                EncounterPlayerUnit encounterPlayer = stageUnitManager.GetStageUnit(obejctData) as EncounterPlayerUnit;
                if (encounterPlayer == null)
                {
                    return false;
                }

                // Encounter players qualify only while IsRevive is false.
                if (encounterPlayer.IsRevive == false)
                {
                    // The reach comes from the encounter gadget looked up through
                    // ClientStageUnitManager.GetEncounterGadgetID(), not from the player unit;
                    // without that gadget nothing qualifies.
                    EncounterUnit gadget = ClientStageUnitManager.Instance.GetStageUnit(UnitType.FORCE_UNIT_TYPE_INT_GADGET,
                        ClientStageUnitManager.GetEncounterGadgetID()) as EncounterUnit;

                    if (gadget == null)
                    {
                        return false;
                    }

                    float distSqr = (encounterPlayer.GetPosition() - host.GetPosition()).sqrMagnitude;
                    // The squared distance is compared directly with interacter.sqrtRange, using a
                    // strict comparison.
                    if (!(distSqr < gadget.interacter.sqrtRange))
                    {
                        return false;
                    }

                    InteractController.Instance.Set(Client.Stages.InteractTypeDef.Encounter, obejctData);
                    return true;
                }

                return false;
            };
        }
    }
}
