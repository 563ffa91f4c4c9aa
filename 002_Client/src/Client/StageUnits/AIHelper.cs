/*
 * Static helpers for client-side battle AI. They measure distances between stage units, using
 * world transforms or, failing that, stage metadata positions. They resolve ObjectData references
 * to characters through actor finders, check whether a skill can be cast, and start it with a
 * charge/cast/loop status. They pick a battle AI id from client config by stage, difficulty and
 * career, relaxing the match step by step. They also test view-field and area conditions for
 * aggression and triggers. Two small stateful classes, BlockChecker and ArriveChecker, must be fed
 * one position per update: the first detects a unit that has stopped moving horizontally, the
 * second detects arrival at or overshoot of a destination.
 */
using UnityEngine;
using System.Collections.Generic;
using Client.Character;
using Unique;
using Unique.StageUnits;
using Unique.Stages;
using Unique.Skill;
using Unique.Physics;
using Metadata;
using Client.Stages;
using Stage = Unique.Stages.Stage;

namespace Client.StageUnits
{
    /// <summary>
    /// AI工具类
    /// </summary>
    public static class AIHelper
    {
        #region Distance Calculation

        /// <summary>
        /// Squared center distance, using GetPositionEx for each side. A null unit yields 0, so a
        /// missing unit reads as being at zero distance rather than far away.
        /// </summary>
        public static float CalcDistanceSqr(StageUnit a, StageUnit b)
        {
            if (a == null || b == null)
            {
                return 0f;
            }
            else
            {
                return (a.GetPositionEx() - b.GetPositionEx()).sqrMagnitude;
            }
        }

        /// <summary>
        /// Square root of CalcDistanceSqr, so it has the same null rule: either unit null gives 0.
        /// </summary>
        public static float CalcDistance(StageUnit a, StageUnit b)
        {
            return Mathf.Sqrt(CalcDistanceSqr(a, b));
        }

        /// <summary>
        /// Edge-to-edge distance: the center distance minus both skill participant radii. The
        /// result goes negative when the shapes overlap; for example, a distance of 3 with radii 1
        /// and 2.5 gives -0.5. Units without a Character count as radius 0.
        /// </summary>
        public static float CalcDistanceWithRadius(StageUnit a, StageUnit b)
        {
            if (a == null || b == null)
            {
                return 0f;
            }

            var distance = CalcDistance(a, b);

            var aR = a.GetSkillParticipantRadiusEx();
            var bR = b.GetSkillParticipantRadiusEx();

            return distance - aR - bR;
        }
        #endregion

        #region Skill Check

        /// <summary>
        /// Convenience overload that discards the reason code and by default requires the skill to
        /// be in the caster's own skill list.
        /// </summary>
        public static bool CheckSkillCanCast(Character.Character caster, int skillID, bool onlyInSkillList = true)
        {
            int reason = 0;
            return CheckSkillCanCast(caster, skillID, ref reason, onlyInSkillList);
        }

        /// <summary>
        /// Fails unless the caster owns an instance of the skill, then defers to the three-argument
        /// overload. The reason value is passed through unchanged.
        /// </summary>
        public static bool CheckSkillCanCast(Character.Character caster, int skillID, ref int reason, bool onlyInSkillList)
        {
            if (caster == null)
            {
                return false;
            }

            // 技能列表之外的技能
            var skill = caster.GetSkill(skillID);
            if (skill == null)
            {
                // 不在技能列表中
                return false;
            }

            // 在技能列表中
            return CheckSkillCanCast(caster, skill.ID, ref reason);
        }

        /// <summary>
        /// Checks run in order. First, any running skill must be interruptible. Then the owned
        /// instance, if any, must be neither cooling nor effecting. Skill data is taken from that
        /// instance or, if not owned, from the global SkillDataManager table. Finally
        /// CastSkillRequirement must return 0. A skill the caster doesn't own therefore skips the
        /// cooldown and effecting checks.
        /// </summary>
        public static bool CheckSkillCanCast(Character.Character caster, int skillID, ref int reason)
        {
            if (caster == null)
            {
                return false;
            }

            // 当前技能
            if (caster.GetSkillProcessor().CurrentSkillID > 0)
            {
                var currentSkill = caster.GetSkill(caster.GetSkillProcessor().CurrentSkillID);
                if (currentSkill == null || !currentSkill.CanInterrupt())
                {
                    return false;
                }
            }

            // 根据实例获取技能
            var skill = caster.GetSkill(skillID);
            SkillData data = null;
            if (skill != null)
            {
                if (skill.IsCooling)
                {
                    return false;
                }

                if (skill.IsEffecting)
                {
                    return false;
                }

                data = skill.Data;
            }

            // Reached when the caster has no instance of this skill. The static table still lets
            // requirements be checked for skills created on demand, as StartSkill does with force.
            if (data == null)
            {
                data = SkillDataManager.Instance.GetSkillData(skillID);
            }

            // No data anywhere means the id is unknown, so the skill can't be cast.
            if (data == null)
            {
                return false;
            }

            // 满足前置条件
            return caster.CastSkillRequirement(data) == 0;
        }
        #endregion

        #region Interfaces

        /// <summary>
        /// Each of these interface getters returns the resolved Character, so they all share
        /// GetCharacter's rule and give null for anything that isn't a BattleStageUnit.
        /// </summary>
        public static ISkillCaster GetSkillCaster(IActorFinder finder, ObjectData target)
        {
            return GetCharacter(finder, target);
        }

        public static ISkillReceiver GetSkillReceiver(IActorFinder finder, ObjectData target)
        {
            return GetCharacter(finder, target);
        }

        public static PhysicsObject GetPhysicsObject(IActorFinder finder, ObjectData target)
        {
            return GetCharacter(finder, target);
        }

        /// <summary>
        /// Only BattleStageUnit actors map to a Character; other actor kinds and unresolved targets
        /// give null. finder is dereferenced directly, so it must not be null.
        /// </summary>
        public static Character.Character GetCharacter(IActorFinder finder, ObjectData target)
        {
            var battleUnit = finder.GetActor(target) as BattleStageUnit;
            if (battleUnit != null)
            {
                return battleUnit.ClientCharacter;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetCharacter, this accepts any StageUnit, so non-battle units such as pickups
        /// still yield a transform.
        /// </summary>
        public static ITransformObject GetTransformObject(IActorFinder finder, ObjectData target)
        {
            var unit = finder.GetActor(target) as StageUnit;
            if (unit != null)
            {
                return unit.GetTransformObject();
            }
            return null;
        }
        #endregion

        #region Interface

        /// <summary>
        /// Extension forms of the getters above for a unit already in hand. They also return the
        /// unit's Character, or null when it isn't a BattleStageUnit.
        /// </summary>
        public static ISkillCaster GetSkillCaster(this StageUnit target)
        {
            return GetCharacter(target);
        }

        public static ISkillReceiver GetSkillReceiver(this StageUnit target)
        {
            return GetCharacter(target);
        }

        public static ISkillParticipant GetSkillParticipant(this StageUnit target)
        {
            return GetCharacter(target);
        }

        public static PhysicsObject GetPhysicsObject(this StageUnit target)
        {
            return GetCharacter(target);
        }

        public static Character.Character GetCharacter(this StageUnit target)
        {
            var battleUnit = target as BattleStageUnit;
            if (battleUnit != null)
            {
                return battleUnit.ClientCharacter;
            }
            return null;
        }

        /// <summary>
        /// Unlike the IActorFinder helpers, this tolerates a null finder and returns null in that
        /// case.
        /// </summary>
        public static StageUnit GetStageUnit(this IObjectDataFinder finder, ObjectData target)
        {
            if (finder != null)
            {
                return finder.GetActor(target) as StageUnit;
            }
            return null;
        }
        #endregion

        #region Radius

        /// <summary>
        /// 物理模型半径
        ///   - unit.GetPhysicsObject().GetRadius()
        /// </summary>
        public static float GetPhysicRadiusEx(this StageUnit target)
        {
            // Units without a Character report radius 0, so distance maths treats them as points.
            var character = target.GetCharacter();
            if (character != null)
            {
                return character.PhysicsRadius;
            }
            return 0f;
        }

        /// <summary>
        /// 受击形状的 Shape Touch Radius
        /// </summary>
        public static float GetSkillParticipantRadiusEx(this StageUnit target)
        {
            // This is the radius subtracted in CalcDistanceWithRadius. It is 0 when the unit has
            // no Character.
            var character = target.GetCharacter();
            if (character != null)
            {
                return character.GetSkillParticipantRadius();
            }
            return 0f;
        }
        #endregion

        #region Position

        /// <summary>
        /// Looks up the unit's spawn entry in the current stage template by metaType and metaID. It
        /// returns Vector3.zero when the target is null, there is no current stage, metaID is 0 or
        /// less, metaType equals the Max sentinel, or no entry exists.
        /// </summary>
        public static Vector3 GetMetaPositionEx(this StageUnit target)
        {
            if (target != null)
            {
                var currentStage = StageManager.Instance.CurrentStage;
                if (currentStage != null)
                {
                    var metaType = (StageUnitMetadataType)target.metaType;
                    if (target.metaID > 0 && metaType != StageUnitMetadataType.Max)
                    {
                        var meta = currentStage.template.GetStageUnitMetadata(metaType, target.metaID);
                        if (meta != null)
                        {
                            return meta.position;
                        }
                    }
                }
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Prefers the live world position; a unit with no transform object (not yet spawned in the
        /// scene, for instance) falls back to its configured metadata position.
        /// </summary>
        public static Vector3 GetPositionEx(this StageUnit target)
        {
            var transform = target.GetTransformObject();
            if (transform != null)
            {
                return transform.GetPosition(Space.World);
            }
            else
            {
                return target.GetMetaPositionEx();
            }
        }
        #endregion

        #region BattleAI

        /// <summary>
        /// The auto-fight list (AF_AI) and the mirror list (MR_AI) go through the same lookup; only
        /// the config array differs.
        /// </summary>
        public static int GetAutoFightAIByPlayerCareer(CareerType career)
        {
            var clientConfig = MetadataManager.Instance.GetConfig<Metadata.ClientConfig>();
            var aiContainer = clientConfig.AIContainer;
            return GetAIByPlayerCareer(career, aiContainer.AF_AI);
        }

        public static int GetMirrorAIByPlayerCarrer(CareerType career)
        {
            var clientConfig = MetadataManager.Instance.GetConfig<Metadata.ClientConfig>();
            var aiContainer = clientConfig.AIContainer;
            return GetAIByPlayerCareer(career, aiContainer.MR_AI);
        }

        // careType 为职业个数枚举,一般只传入 1,2,4,8.
        public static int GetAIByPlayerCareer(CareerType career, ClientConfig.BattleAIContainer[] container)
        {
            // The -1 defaults make a query with no active client stage match only config entries
            // whose type, stage and difficulty are all -1.
            var currentClientStageType = (ClientStageType)(-1);
            int currentStageId = -1;
            LevelDifficulty dif = (LevelDifficulty)(-1);
            ClientStage currentClientStage = ClientStageManager.Instance.CurrentClientStage;

            if (currentClientStage != null)
            {
                currentClientStageType = (ClientStageType)currentClientStage.ClientStageTemplate.type;
                currentStageId = currentClientStage.ClientStageTemplate.stageID;
                dif = (LevelDifficulty)currentClientStage.ClientStageTemplate.difficulty;
            }

            // May return -1 when no entry at any fallback level has an AI for this career.
            int testAI = GetBattleAI(container, currentClientStageType, currentStageId, dif, career);

            return testAI;
        }

        // 返回-1，表明没有在配置中找到 AI
        private static int GetBattleAI(ClientConfig.BattleAIContainer[] battleAI, ClientStageType clientStageType,
                                       int stageID, LevelDifficulty difficulty, CareerType careerType)
        {
            // Four passes, from most to least specific: exact match; difficulty set to -1; stage
            // and difficulty set to -1; everything except career set to -1. Matching is plain
            // equality, so config entries use -1 as "any". For example, stage 12 on hard with no
            // exact entry but an entry (same type, 12, -1) is found on the second pass.
            int result = -1;
            // 直接能找到，返回
            if (result == -1)
            {
                result = _GetBattleAI(battleAI, clientStageType, stageID, difficulty, careerType);
            }

            // 找不到完整结果，忽略难度
            if (result == -1)
            {
                result = _GetBattleAI(battleAI, clientStageType, stageID, (LevelDifficulty)(-1), careerType);
            }
            // 忽略关卡
            if (result == -1)
            {
                result = _GetBattleAI(battleAI, clientStageType, -1, (LevelDifficulty)(-1), careerType);
            }
            // 在所有配置中搜索
            if (result == -1)
            {
                result = _GetBattleAI(battleAI, (ClientStageType)(-1), -1, (LevelDifficulty)(-1), careerType);
            }
            return result;
        }

        private static int _GetBattleAI(ClientConfig.BattleAIContainer[] battleAI, ClientStageType clientStageType,
                                        int stageID, LevelDifficulty difficulty, CareerType careerType)
        {
            // Entries are scanned in array order. The first matching entry with a non-empty list
            // for the career wins. An entry whose list for that career is empty doesn't stop the
            // search, so later entries are still tried.
            for (int i = 0; i < battleAI.Length; ++i)
            {
                var ai = battleAI[i];
                if (ai.clientStageType == (int)clientStageType &&
                    ai.stageID == stageID &&
                    ai.difficulty == (int)difficulty)
                {
                    switch (careerType)
                    {
                        case CareerType.Emberblade:
                            if (ai.Emberblade.Length > 0)
                            {
                                // Chooses one id from the list at the index returned by
                                // MathUtility.RandomInt(length), so repeated calls can give
                                // different AIs.
                                return ai.Emberblade[Unique.MathUtility.RandomInt(ai.Emberblade.Length)];
                            }
                            break;
                        case CareerType.Kitsune:
                            if (ai.Kitsune.Length > 0)
                            {
                                return ai.Kitsune[Unique.MathUtility.RandomInt(ai.Kitsune.Length)];
                            }
                            break;
                        // The Shikigami career reads the Engineer array of the entry.
                        case CareerType.Shikigami:
                            if (ai.Engineer.Length > 0)
                            {
                                return ai.Engineer[Unique.MathUtility.RandomInt(ai.Engineer.Length)];
                            }
                            break;
                        case CareerType.Doll:
                            if (ai.Doll.Length > 0)
                            {
                                return ai.Doll[Unique.MathUtility.RandomInt(ai.Doll.Length)];
                            }
                            break;
                    }
                }
            }
            // Careers with no case here, including combined flag values, always end at -1.
            return -1;
        }
        #endregion

        #region Field Check

        /// <summary>
        /// NaN marks "not yet loaded". The getter reads the audio distance from ClientConfig on
        /// first access, squares it and caches it; later config changes aren't picked up.
        /// </summary>
        private static float _kSqrAggressiveAudioDistance = float.NaN;

        private static float kSqrAggressiveAudioDistance
        {
            get
            {
                if (float.IsNaN(_kSqrAggressiveAudioDistance))
                {
                    var audioCfg = MetadataManager.Instance.GetConfig<ClientConfig>().gameAudioDistConfig;
                    var dist = audioCfg.monsterAggressiveAudioDistance;
                    _kSqrAggressiveAudioDistance = dist * dist;
                }
                return _kSqrAggressiveAudioDistance;
            }
        }


        /// <summary>
        /// Aggression uses the monster's audio distance as the range. If the current target is an
        /// enemy by camp, aggression becomes true exactly when a host player is within range. With
        /// no current target, it is only cleared when no host player is near. In every other case
        /// the flag is left as it was.
        /// </summary>
        public static void UpdateAggressiveIntention(IActorFinder finder, BattleStageUnit attacker, ObjectData current = null)
        {
            // The distance limit is the audio distance, and 1f passes the full angle
            // factor (angle/180), so the view-field check covers every direction.
            var player = AnyPlayerInViewField(attacker.ClientCharacter, Mathf.Sqrt(kSqrAggressiveAudioDistance), 1f) as HostPlayer;
            if (current != null && CheckAggressive2HostPlayerByCamp(finder, attacker, current))
            {
                attacker.IsAggressive = player != null;
            }
            else if (current == null && player == null)
            {
                attacker.IsAggressive = false;
            }
        }

        /// <summary>
        /// current.objectType is read before the null test, so callers pass a non-null current, as
        /// UpdateAggressiveIntention does. Only Character targets resolved through the finder are
        /// compared, using EffectData.IsEnemy on the two camps.
        /// </summary>
        public static bool CheckAggressive2HostPlayerByCamp(IActorFinder finder, BattleStageUnit attacker, ObjectData current)
        {
            if (current.objectType != ObjectType.Character)
            {
                return false;
            }
            Character.Character character = null;
            if (current != null && attacker != null && (character = GetCharacter(finder, current)) != null)
            {
                return EffectData.IsEnemy(attacker.ClientCharacter.Camp, character.Camp);
            }
            return false;
        }

        /// <summary>
        /// Returns the first player, in PlayerManager list order, inside the sector, using a fixed
        /// height of 10. It doesn't look for the nearest one.
        /// </summary>
        public static Player AnyPlayerInViewField(Character.Character actor, float radius, float angle_0_1)
        {
            var allPlayers = PlayerManager.Instance.GetAllPlayers();
            for (int i = 0, count = allPlayers.Count; i < count; ++i)
            {
                var player = allPlayers[i] as Player;
                if (CheckInViewField(actor, player, radius, angle_0_1, 10f))
                {
                    return player;
                }
            }
            return null;
        }

        /* [警告] 使用怪物配表的视角值，而不是技能视角值 */
        public static Player AnyPlayerInViewField(Character.Character actor)
        {
            // Uses the monster's configured view-field radius and degree values. Per the warning
            // above, these differ from any skill's own view field. The degree value is passed
            // unchanged as the angle factor.
            float radius = actor.GetCharacterData().ViewFieldRadius.Value;
            float angle = actor.GetCharacterData().ViewFieldDegree.Value;
            return AnyPlayerInViewField(actor, radius, angle);
        }

        /// <summary>
        /// Movement is allowed only in the Stand, Move and CastSkill states; every other FSM state
        /// blocks it.
        /// </summary>
        public static bool CanMove(Character.Character actor)
        {
            return actor.GetFSMState() == FSMStateType.Stand
                || actor.GetFSMState() == FSMStateType.Move
                || actor.GetFSMState() == FSMStateType.CastSkill;
        }

        /// <summary>
        /// Rotation is blocked only while Rooted or in ForceAction; every other state allows it.
        /// </summary>
        public static bool CanRotate(Character.Character actor)
        {
            return actor.GetFSMState() != FSMStateType.Rooted && actor.GetFSMState() != FSMStateType.ForceAction;
        }
        #endregion

        #region Actions

        /// <summary>
        /// 扇形视角判断
        /// </summary>
        /// <param name="actor">实例</param>
        /// <param name="current">需要判断的对象</param>
        /// <param name="radius">半径</param>
        /// <param name="angle">角度范围数值(角度/180°)</param>
        public static bool CheckInViewField(Character.Character actor, Character.Character current, float radius, float angle, float height = 10)
        {
            // The sector test is delegated to SkillIntersector. The angle is a fraction of 180
            // degrees, as in the parameter doc, and height bounds the vertical extent of the test.
            return SkillIntersector.IntersectsSector(actor, current, radius, angle, height);
        }

        // 释放技能
        public static StartSkillStatus StartSkill(Character.Character actor, int skillID, int skillLevel, bool force, ref int temporarySkillID)
        {
            if (actor == null)
            {
                return StartSkillStatus.Failure;
            }

            var skill = actor.GetSkill(skillID);
            if (skill == null)
            {
                if (force)
                {
                    skill = actor.CreateSkill(skillID, skillLevel);
                    if (skill != null)
                    {
                        temporarySkillID = skill.ID;
                    }
                    else
                    {
                        return StartSkillStatus.Failure;
                    }
                }
                else
                {
                    return StartSkillStatus.Failure;
                }
            }

            if (skill.CanCharge())
            {
                actor.StartChargeSkill(skill.ID);
                return StartSkillStatus.Charging;
            }
            else if (skill.CanCast())
            {
                actor.CastSkill(skill.ID);
            }
            else
            {
                return StartSkillStatus.Failure;
            }

            // 结果是理想情况
            if (skill.IsLoop)
            {
                return StartSkillStatus.Looping;
            }
            if (skill.IsImmediately)
            {
                return StartSkillStatus.Ok;
            }
            // An effecting skill whose CurrentTime is still 0 has only just begun, which counts as
            // a successful start.
            if (skill.IsEffecting && skill.CurrentTime == 0)
            {
                return StartSkillStatus.Ok;
            }
            return StartSkillStatus.Failure;
        }
        #endregion

        #region Check

        private static bool _CheckInShape(ITransformObject transform, MathUtility.IShape shape)
        {
            if (transform == null)
            {
                return false;
            }
            // Uses GetPosition without a space argument, unlike GetPositionEx, which asks for
            // world space explicitly.
            Vector3 position = transform.GetPosition();
            return MathUtility.PointInRegion(ref position, shape);
        }

        /// <summary>
        /// Counts monsters of the given NPC template on the requested side of the shape. Other
        /// templates are ignored, and monsters without a transform count as outside.
        /// </summary>
        public static int CheckCountInAreaCondition(Area_In_Or_Out inOrOut, MathUtility.IShape shape, int npcTemplate)
        {
            bool isIn = inOrOut == Area_In_Or_Out.In;
            int count = 0;

            var npcIter = StageUnitManager.Instance.GetStageUnits(StageUnitType.Monster);
            while (npcIter.MoveNext())
            {
                var monster = npcIter.Current as Monster;
                if (monster.NPCTemplate.id == npcTemplate)
                {
                    var isCurrentIn = _CheckInShape(monster, shape);
                    if (isCurrentIn == isIn)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// 根据 shape 检查 targets 条件.
        /// </summary>
        public static bool CheckAreaCondition(Area_Any_Or_All anyOrAll, Area_In_Or_Out inOrOut, MathUtility.IShape shape,
                                              List<ObjectData> targets, IObjectDataFinder finder)
        {
            if (shape == null)
            {
                return false;
            }

            bool isIn = inOrOut == Area_In_Or_Out.In;
            bool isAny = anyOrAll == Area_Any_Or_All.Any;
            for (int i = 0; i < targets.Count; ++i)
            {
                // 检查玩家
                ObjectData target = targets[i];
                var unit = finder.GetStageUnit(target);

                if (unit != null)
                {
                    var transform = unit.GetTransformObject();
                    if (transform != null)
                    {
                        if (isAny)
                        {
                            if (_CheckInShape(transform, shape) == isIn)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            if (_CheckInShape(transform, shape) != isIn)
                            {
                                return false;
                            }
                        }

                        // 如果玩家是主角，继续检查队友
                        if (transform is HostPlayerUnit)
                        {
                            var otherPlayers = StageUnitManager.Instance.GetStageUnits(StageUnitType.OtherPlayer);
                            while (otherPlayers.MoveNext())
                            {
                                // A teammate without a transform makes _CheckInShape return false,
                                // so it counts as outside.
                                transform = otherPlayers.Current.GetTransformObject();
                                if (isAny)
                                {
                                    if (_CheckInShape(transform, shape) == isIn)
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    if (_CheckInShape(transform, shape) != isIn)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!isAny)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a unit to its filter category. NPCs are grouped with players. Count serves as the
        /// no-category result for a null input, unlisted unit types, and monster subtypes not
        /// covered by the inner switch.
        /// </summary>
        public static TargetObjectFilteredType GetTargetObjectFilteredType(ITransformObject current)
        {
            var unit = current as StageUnit;
            if (current == null)
            {
                return TargetObjectFilteredType.Count;
            }
            switch (unit.type)
            {
                case StageUnitType.NPC:
                case StageUnitType.HostPlayer:
                case StageUnitType.OtherPlayer:
                    {
                        return TargetObjectFilteredType.Player;
                    }
                case StageUnitType.Monster:
                    {
                        var monster = current as Monster;
                        MonsterType monsterType = monster.DetailMonsterType;
                        switch (monsterType)
                        {
                            case MonsterType.BOSS:
                                return TargetObjectFilteredType.BOSS;
                            case MonsterType.Monster:
                                return TargetObjectFilteredType.Monster;
                            case MonsterType.Breakable:
                                return TargetObjectFilteredType.Breakable;
                            case MonsterType.Cheast:
                                return TargetObjectFilteredType.Chest;
                        }
                        break;
                    }
                case StageUnitType.Pet:
                    {
                        return TargetObjectFilteredType.Pet;
                    }
                case StageUnitType.HealthGlobe:
                    {
                        return TargetObjectFilteredType.HealthGlobe;
                    }
            }
            return TargetObjectFilteredType.Count;
        }

        /// <summary>
        /// Current returns the context's own target. CurrentCommandArgument is resolved through the
        /// parent AI_TopFSM's perception context, which holds command arguments. Every other
        /// strategy goes to this context's perception context.
        /// </summary>
        public static ObjectData SelectTarget(this BehaviourContext context, Unique.AIEngine.TargetFilterStrategy strategy)
        {
            // 当前目标
            if (strategy == Unique.AIEngine.TargetFilterStrategy.Current)
            {
                return context.targetObject;
            }

            if (strategy == Unique.AIEngine.TargetFilterStrategy.CurrentCommandArgument)
            {
                return (context.subFSM.Parent as AI_TopFSM).Content.AIPreceptionContext.GetTarget(Unique.AIEngine.TargetFilterStrategy.CurrentCommandArgument);
            }
            return context.PreceptionContext.GetTarget(strategy);
        }
        #endregion

        /// <summary>
        /// Only ids above 0 that the caster owns and can cast now are counted. results is optional
        /// and is appended to, never cleared. For example, the container {0, 5, 7} with 7 on
        /// cooldown returns 1 and adds 5.
        /// </summary>
        public static int CollectCastableSkill(List<int> results, Character.Character caster, int[] container)
        {
            if (caster == null)
            {
                return 0;
            }

            if (container == null)
            {
                return 0;
            }

            int count = 0;

            for (int i = 0, iLen = container.Length; i < iLen; ++i)
            {
                int skillID = container[i];
                if (skillID > 0 && CheckSkillCanCast(caster, skillID, true))
                {
                    if (results != null)
                    {
                        results.Add(skillID);
                    }
                    count += 1;
                }
            }
            return count;
        }
    }

    /// <summary>
    /// Reports a unit as blocked once its horizontal position has stayed almost still for more than
    /// one second of accumulated update time. The first Update after construction or Clear only
    /// records the position.
    /// </summary>
    class BlockChecker
    {
        Vector3? _lastPosition;

        float _blockDuration;

        public BlockChecker()
        {
            Clear();
        }

        public void Clear()
        {
            _lastPosition = null;
            _blockDuration = 0;
        }

        public bool Update(Vector3 currentPosition, float deltaTime)
        {
            if (!_lastPosition.HasValue)
            {
                _lastPosition = currentPosition;
                return false;
            }

            var diff = _lastPosition.Value - currentPosition;
            // Height is ignored, so vertical motion alone, such as falling or a jump in place,
            // still counts as standing still.
            diff.y = 0;
            // The threshold 0.0001 is squared, meaning a horizontal step of 0.01 per update.
            // Creeping forward by 0.005 each frame therefore still accumulates block time.
            if (diff.sqrMagnitude > 0.0001f)
            {
                _blockDuration = 0;
            }
            else
            {
                _blockDuration += deltaTime;
            }
            // Comparison is frame to frame, not against the point where stillness began.
            _lastPosition = currentPosition;
            return _blockDuration > 1f;
        }
    }

    /// <summary>
    /// Decides arrival at a destination from successive positions, including the case where the
    /// unit passes it between updates. destination must be set before Update, because Update reads
    /// destination.Value.
    /// </summary>
    class ArriveChecker
    {
        Vector3? _destination;

        Vector3? _lastPosition;

        public ArriveChecker()
        {
            Clear();
        }

        public void Clear()
        {
            _lastPosition = null;
            _destination = null;
        }

        public Vector3? destination
        {
            get { return _destination; }
            // Setting a new destination drops the previous position, so the overshoot test can't
            // compare against movement toward the old target.
            set
            {
                _destination = value;
                _lastPosition = null;
            }
        }

        public bool Update(Vector3 current, float stopDistance = 0.01f)
        {
            // 距离不用开方。判断更快。后续还会使用
            stopDistance *= stopDistance;

            var diff = destination.Value - current;
            // A full 3D check: within stopDistance of the destination counts as arrived.
            if (diff.sqrMagnitude < stopDistance)
            {
                return true;
            }

            var diff2D = diff;
            // The horizontal checks apply unless the destination is 5 or more units above the
            // unit; a destination below the unit always qualifies.
            if (diff2D.y < 5f)
            {
                diff2D.y = 0;
                // The flat radius is capped at 0.01 (squared 0.0001), whatever stopDistance is.
                if (diff2D.sqrMagnitude < Mathf.Min(stopDistance, 0.0001f))
                {
                    return true;
                }
                if (_lastPosition.HasValue)
                {
                    var diff2D_2 = destination.Value - _lastPosition.Value;
                    diff2D_2.y = 0;
                    // A non-positive dot product means the direction to the destination flipped
                    // between updates, so the unit has passed it. For example, with the
                    // destination at x=0, last at x=-0.2 and current at x=0.1, the dot is -0.1*0.2
                    // = -0.02, which counts as arrived.
                    if (Vector3.Dot(diff2D, diff2D_2) <= 0f)
                    {
                        return true;
                    }
                }
            }

            // Stored here so the next call's overshoot test has a previous position to compare
            // with.
            _lastPosition = current;
            if (diff.sqrMagnitude < 0.01f)
            {
                var diff3 = destination.Value - _lastPosition.Value;
                return Vector3.Dot(diff.normalized, diff3.normalized) < 0;
            }
            return false;
        }
    }
}
