/*
 * Fills a caller-supplied collection with the skill receivers a caster reaches, by scanning every
 * player, NPC and pet in that order and keeping those that are active, match the target type for
 * the two camps, and intersect the effect area. The entry Collect sends SubCasterAlone casters to
 * the sub-caster overload and everything else to the Character overload. Only the sub-caster path
 * handles the Self target type, finding the character that shares its participant ID. The caster
 * is excluded from the scan by reference for characters and by participant ID for sub-casters.
 * _OnCollect adds each hit and, when a selector is given, reports it with a target priority.
 */
using System.Collections.Generic;
using Unique.Collections;
using Unique.Skill;
using Client.Character;
using Client.SkillSubCaster;

namespace Client
{
    /// <summary>
    /// Collect all of the skill receivers.
    /// </summary>
    public static class SkillReceiverCollector
    {
        public static void Collect(ISkillCaster caster, int targetType, EffectAreaType areaType, float radius, float range, float height,
            ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector = null)
        {
            if (caster != null)
            {
                if (caster.GetSkillParticipantType() == (int)SkillParticipantType.SubCasterAlone)
                {
                    Collect(caster as SkillSubCaster.SkillSubCaster, targetType, areaType, radius, range, height, receivers, selector);
                }
                else
                {
                    // A caster that is not a Character becomes null through the cast, and that
                    // overload then collects nothing.
                    Collect(caster as Character.Character, targetType, areaType, radius, range, height, receivers, selector);
                }
            }
        }

        public static void Collect(Character.Character caster, int targetType, EffectAreaType areaType, float radius, float range, float height,
            ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector)
        {
            if (caster != null)
            {
                // This overload has no Self branch; it only scans for partners and enemies.
                if (EffectData.IsTargetType(targetType, EffectTargetType.Partner) || EffectData.IsTargetType(targetType, EffectTargetType.Enemy))
                {
                    // Receivers are added in player, NPC, pet order, which is also the order in
                    // which the selector sees them.
                    SortedTable<int, Character.Character>.ValueList players = PlayerManager.Instance.GetAllPlayers();
                    int count = players.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character player = players[i];
                        _CheckCollectReceiver(caster, player, targetType, areaType, radius, range, height, receivers, selector);
                    }
                    SortedTable<int, Character.Character>.ValueList npcs = NPCManager.Instance.GetAllNPCs();
                    count = npcs.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character npc = npcs[i];
                        _CheckCollectReceiver(caster, npc, targetType, areaType, radius, range, height, receivers, selector);
                    }
                    SortedTable<int, Character.Character>.ValueList pets = PetManager.Instance.GetAllPets();
                    count = pets.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character pet = pets[i];
                        _CheckCollectReceiver(caster, pet, targetType, areaType, radius, range, height, receivers, selector);
                    }
                }
            }
        }

        public static void Collect(SkillSubCaster.SkillSubCaster caster, int targetType, EffectAreaType areaType, float radius, float range, float height,
            ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector)
        {
            if (caster != null)
            {
                // The sub-caster's own participant ID is looked up among players, then NPCs, then
                // pets, and the first manager that knows the ID supplies the Self receiver.
                int mySkillParticipantID = caster.GetSkillParticipantID();
                if (EffectData.IsTargetType(targetType, EffectTargetType.Self))
                {
                    if (PlayerManager.Instance.IsPlayer(mySkillParticipantID))
                    {
                        Character.Player player = PlayerManager.Instance.GetPlayer(mySkillParticipantID);
                        // The Self receiver must still be active and inside the sub-caster's
                        // effect area to be collected.
                        if (player != null && player.IsActive() && SkillIntersector.Intersects(caster, player, areaType, radius, range, height))
                        {
                            _OnCollect(caster, player, receivers, selector);
                        }
                    }
                    else if (NPCManager.Instance.IsNPC(mySkillParticipantID))
                    {
                        Character.NPC npc = NPCManager.Instance.GetNPC(mySkillParticipantID);
                        if (npc != null && npc.IsActive() && SkillIntersector.Intersects(caster, npc, areaType, radius, range, height))
                        {
                            _OnCollect(caster, npc, receivers, selector);
                        }
                    }
                    else if (PetManager.Instance.IsPet(mySkillParticipantID))
                    {
                        Character.Pet pet = PetManager.Instance.GetPet(mySkillParticipantID);
                        if (pet != null && pet.IsActive() && SkillIntersector.Intersects(caster, pet, areaType, radius, range, height))
                        {
                            _OnCollect(caster, pet, receivers, selector);
                        }
                    }
                }
                // This scan passes the participant ID, so the character that shares it, already
                // handled as Self above, is skipped here.
                if (EffectData.IsTargetType(targetType, EffectTargetType.Partner) || EffectData.IsTargetType(targetType, EffectTargetType.Enemy))
                {
                    SortedTable<int, Character.Character>.ValueList players = PlayerManager.Instance.GetAllPlayers();
                    int count = players.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character player = players[i];
                        _CheckCollectReceiver(caster, player, targetType, areaType, radius, range, height, receivers, selector, mySkillParticipantID);
                    }
                    SortedTable<int, Character.Character>.ValueList npcs = NPCManager.Instance.GetAllNPCs();
                    count = npcs.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character npc = npcs[i];
                        _CheckCollectReceiver(caster, npc, targetType, areaType, radius, range, height, receivers, selector, mySkillParticipantID);
                    }
                    SortedTable<int, Character.Character>.ValueList pets = PetManager.Instance.GetAllPets();
                    count = pets.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Character.Character pet = pets[i];
                        _CheckCollectReceiver(caster, pet, targetType, areaType, radius, range, height, receivers, selector, mySkillParticipantID);
                    }
                }
            }
        }

        private static void _CheckCollectReceiver(ISkillCaster caster, Character.Character receiver, int targetType, EffectAreaType areaType, float radius, float range, float height,
            ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector)
        {
            // Excludes the casting character itself, compared by reference.
            if (object.ReferenceEquals(caster, receiver)) return;
            // Because && short-circuits, the area intersection is tested only for active receivers
            // whose camp matches the target type.
            if (receiver.IsActive() && EffectData.IsTarget(targetType, caster.GetSkillParticipantCampType(), receiver.GetSkillParticipantCampType())
                && SkillIntersector.Intersects(caster, receiver, areaType, radius, range, height))
            {
                _OnCollect(caster, receiver, receivers, selector);
            }
        }

        private static void _CheckCollectReceiver(ISkillCaster caster, Character.Character receiver, int targetType, EffectAreaType areaType, float radius, float range, float height,
            ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector, int skillCasterID)
        {
            // Excludes the character whose participant ID matches the sub-caster's, which covers
            // the Self receiver.
            if (skillCasterID == receiver.GetSkillParticipantID()) return;
            if (receiver.IsActive() && EffectData.IsTarget(targetType, caster.GetSkillParticipantCampType(), receiver.GetSkillParticipantCampType())
                && SkillIntersector.Intersects(caster, receiver, areaType, radius, range, height))
            {
                _OnCollect(caster, receiver, receivers, selector);
            }
        }

        /// <summary>
        /// There is no duplicate check here; each character is reached once per scan, so repeats
        /// occur only if a caller reuses the collection.
        /// </summary>
        private static void _OnCollect(ISkillCaster caster, ISkillReceiver receiver, ICollection<ISkillReceiver> receivers, ISkillReceiverSelector selector)
        {
            // Monster-type receivers are kept only when they are NPCs marked collectable; any
            // other participant type is always kept.
            if (receiver.GetSkillParticipantType() == (int)SkillParticipantType.Monster)
            {
                Character.NPC npc = receiver as Character.NPC;
                if (npc != null && npc.IsCollectable)
                {
                    receivers.Add(receiver);
                }
            }
            else
            {
                receivers.Add(receiver);
            }
            // The selector sees the same receivers that were added: breakable monsters get Break
            // priority, everything else gets Collect priority, and non-collectable monsters are
            // not reported.
            if (selector != null)
            {
                if (receiver.GetSkillParticipantType() == (int)SkillParticipantType.Monster)
                {
                    Character.NPC npc = receiver as Character.NPC;
                    if (npc != null && npc.IsCollectable)
                    {
                        if (npc.MonsterType == Metadata.MonsterType.Breakable)
                        {
                            selector.CheckSelect(caster, receiver, (int)SkillTargetPriorityType.Break);
                        }
                        else
                        {
                            selector.CheckSelect(caster, receiver, (int)SkillTargetPriorityType.Collect);
                        }
                    }
                }
                else
                {
                    selector.CheckSelect(caster, receiver, (int)SkillTargetPriorityType.Collect);
                }
            }
        }
    }
}
