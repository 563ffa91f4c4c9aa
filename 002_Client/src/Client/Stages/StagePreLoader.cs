/*
 * Static helpers queue asset preloads for stage units before they spawn, handing URIs to a
 * WebNodePreloader. The metadata-specific PreLoad overloads resolve their template and pass NPC
 * IDs to PreLoadNPCTemplate. That method preloads the model, weapons and standard actions, and
 * optionally the effects of AI-selected skills and the NPC's own skills. Skills that summon a
 * servitor NPC are looked up in a skill-to-NPC table built lazily from ClientConfig. The
 * servitor's template is then preloaded recursively, with a depth counter that stops the chain
 * after two template levels.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Skill;
using Unique.Web;
using UnityEngine;
using Client.StageUnits;
using Metadata;
using Client.Character;
using Client.Stages;
namespace Client.Stages
{
    /// <summary>
    /// 地图内关卡的预加载。
    /// </summary>
    public static class StagePreLoader
    {
        /// <summary>
        /// Maps skill IDs to servitor NPC template IDs; filled on first lookup.
        /// </summary>
        private static Dictionary<int, int> _skillSubsidiaryMonsterMapping;
        static StagePreLoader()
        {
            _skillSubsidiaryMonsterMapping = new Dictionary<int, int>();
        }
        public static int GetSkillSubsidiaryID(int skillID)
        {
            // The table is built when it is empty. If the config lists no servitors, it stays
            // empty and the build is retried on every call.
            if (_skillSubsidiaryMonsterMapping.Count == 0)
            {
                ClientConfig config = MetadataManager.Instance.GetConfig<ClientConfig>();
                if (config.skillSubsidiaryServitor != null && config.skillSubsidiaryServitor.Length > 0)
                {
                    for (int i = 0; i < config.skillSubsidiaryServitor.Length; ++i)
                    {
                        ClientConfig.SkillSubsidiaryServitor item = config.skillSubsidiaryServitor[i];
                        // Duplicate skill IDs in the config keep the last entry.
                        _skillSubsidiaryMonsterMapping[item.skillID] = item.npcTemplateID;
                    }
                }
            }
            if (_skillSubsidiaryMonsterMapping.ContainsKey(skillID))
            {
                return _skillSubsidiaryMonsterMapping[skillID];
            }
            // -1 means the skill summons nothing; callers only act on IDs greater than 0.
            return -1;
        }
        /// <summary>
        /// Each skill known to the master's skill processor has its servitor preloaded starting at
        /// depth 0.
        /// </summary>
        public static void PreLoadSkillSubsidiary(Character.Character master, WebNodePreloader preloader, bool loadSkill = true)
        {
            var bsp = master.GetSkillProcessor();
            var enumerator = bsp.GetAllSkills().GetEnumerator();
            while (enumerator.MoveNext())
            {
                Skill skill = enumerator.Current;
                int skillID = skill.ID;
                PreLoadSkillSubsidiary(skillID, preloader, loadSkill);
            }
        }
        /// <summary>
        /// 根据采用的NormalMonster的metadata，预加载相关的对象。
        /// NPCTemplate，AITemplate，GadgetTemplate，gfx资源
        /// </summary>
        public static void PreLoad(NormalMonsterMetadata sut, WebNodePreloader preloader, bool loadSkill)
        {
            PreLoadNPCTemplate(sut.monsterTemplateID, preloader, 0, loadSkill);
        }
        public static void PreLoad(PalletUnitMetadata sut, WebNodePreloader preloader)
        {
        }
        /// <summary>
        /// 根据采用的MonsterBirthPoint的metadata，预加载相关的对象。
        /// NPCTemplate，AITemplate，GadgetTemplate，gfx资源
        /// 两种情况：
        /// 1.一个MonsterBirthpoint刷多个怪
        /// 2.运行时随机地按照概率刷怪
        /// 因为离线版主要是用来美术抓bug的，（可能）不需要第2种情况，所以我们按照多个怪来预加载
        /// </summary>
        public static void PreLoad(MonsterBirthPointMetadata sut, WebNodePreloader preloader, int npcTemplate, bool loadSkill)
        {
            // An explicit npcTemplate greater than 0 takes precedence. Otherwise every monster in
            // the birth point's list is preloaded, whatever its activation rate.
            if (npcTemplate > 0)
            {
                PreLoadNPCTemplate(npcTemplate, preloader, 0, loadSkill);
            }
            else
            {
                MonsterBirthPointTemplate t = sut.GetTemplate<MonsterBirthPointTemplate>();
                if (t != null)
                {
                    int i = 0, n = t.monsterList.Count;
                    for (; i < n; ++i)
                    {
                        MonsterActivateRate monster = t.monsterList[i];
                        PreLoadNPCTemplate(monster.npcTemplateID, preloader, 0, loadSkill);
                    }
                }
            }
        }
        public static void PreLoad(WormholeUnitMetadata sut, WebNodePreloader preloader)
        {
            WormholeUnitTemplate t = sut.GetTemplate<WormholeUnitTemplate>();
            if (t != null)
            {
                GadgetTemplate gTemplate = MetadataManager.Instance.GetTemplate<GadgetTemplate>(t.gadgetTemplateID);
                _ProLoadGadgetTemplate(gTemplate, preloader);
                _PreLoadURI(t.entryGFX, preloader);
                _PreLoadURI(t.transportedGFX, preloader);
            }
        }
        public static void PreLoad(GadgetMetadata sut, WebNodePreloader preloader)
        {
            GadgetTemplate t = sut.GetTemplate<GadgetTemplate>();
            _ProLoadGadgetTemplate(t, preloader);
        }
        public static void PreLoad(FishPondUnitMetadata sut, WebNodePreloader preloader)
        {
            FishPondUnitTemplate t = sut.GetTemplate<FishPondUnitTemplate>();
            if (t != null)
            {
                _PreLoadURI(t.AssetsBundle, preloader);
            }
        }
        /// <summary>
        /// 预加载NPCTemplate
        /// </summary>
        public static void PreLoadNPCTemplate(int id, WebNodePreloader preloader, int callDepth, bool loadSkill)
        {
            // Depth trace: a template requested at depth 0 preloads its servitors at depth 1.
            // Their servitors would be at depth 2 and return here, so at most two template levels
            // load and summoning cycles terminate.
            if (callDepth >= 2)
                return;
            NPCTemplate nT = MetadataManager.Instance.GetTemplate<NPCTemplate>(id);
            if (nT != null)
            {
                // The model bundle, both weapon models and the five standard actions are always
                // preloaded for a found template.
                _PreLoadURI(nT.present.AssetsBundle, preloader);
                _PreLoadURI(nT.present.More.leftWeapon.model, preloader);
                _PreLoadURI(nT.present.More.rightWeapon.model, preloader);
                string modelPath = nT.present.AssetsBundle;
                CharacterPreloader.PreloadGFXAction(modelPath, nT.present.More.actions.BornAction, preloader);
                CharacterPreloader.PreloadGFXAction(modelPath, nT.present.More.actions.DamageAction, preloader);
                CharacterPreloader.PreloadGFXAction(modelPath, nT.present.More.actions.DeadAction, preloader);
                CharacterPreloader.PreloadGFXAction(modelPath, nT.present.More.actions.MoveAction, preloader);
                CharacterPreloader.PreloadGFXAction(modelPath, nT.present.More.actions.StandAction, preloader);
                //load ai
                if (loadSkill)
                {
                    // With loadSkill, skills picked by the AI's normal and special sub-FSMs are
                    // preloaded through the template's AI ID.
                    AITemplate aiT = MetadataManager.Instance.GetTemplate<AITemplate>(nT.attribute.AI);
                    if (aiT != null)
                    {
                        _PreLoadAISubFSMDescriptor(modelPath, aiT.descriptor.normalAI, preloader, aiT.id,
                            0);
                        for (int i = 0; i < aiT.descriptor.specialAI.Count; ++i)
                        {
                            _PreLoadAISubFSMDescriptor(modelPath, aiT.descriptor.specialAI[i], preloader, aiT.id,
                                0);
                        }
                    }
                }
                //load skill and its gfx
                for (int i = 0, n = nT.attribute.SpecialSkillList.Length; i < n; ++i)
                {
                    // Skill effects load only with loadSkill, but servitor templates are followed
                    // regardless, one level deeper.
                    int skillID = nT.attribute.SpecialSkillList[i];
                    if (loadSkill)
                    {
                        CharacterPreloader.PreloadSkillGFX(modelPath, skillID, preloader, callDepth);
                    }
                    PreLoadSkillSubsidiary(skillID, preloader, loadSkill, callDepth + 1);
                }
                // Attack section skills are treated the same way as special skills.
                for (int i = 0, n = nT.attribute.More.AttackSections.Length; i < n; ++i)
                {
                    int skillID = nT.attribute.More.AttackSections[i];
                    if (loadSkill)
                    {
                        CharacterPreloader.PreloadSkillGFX(modelPath, skillID, preloader, callDepth);
                    }
                    PreLoadSkillSubsidiary(skillID, preloader, loadSkill, callDepth + 1);
                }
            }
        }
        /// <summary>
        /// Servitor NPCs requested here start at call depth 0. Servitors reached from an NPC
        /// template take the next depth, so the depth guard bounds chains of summoning skills.
        /// </summary>
        public static void PreLoadSkillSubsidiary(int skillID, WebNodePreloader preloader, bool loadSkill)
        {
            int npcID = GetSkillSubsidiaryID(skillID);
            if (npcID > 0)
            {
                PreLoadNPCTemplate(npcID, preloader, 0, loadSkill);
            }
        }
        /// <summary>
        /// Depth-carrying overload used by PreLoadNPCTemplate, so nested servitors continue the
        /// chain instead of restarting at 0.
        /// </summary>
        private static void PreLoadSkillSubsidiary(int skillID, WebNodePreloader preloader, bool loadSkill, int callDepth)
        {
            int npcID = GetSkillSubsidiaryID(skillID);
            if (npcID > 0)
            {
                PreLoadNPCTemplate(npcID, preloader, callDepth, loadSkill);
            }
        }
        /// <summary>
        /// 预加载GadgetMetadata中的对象
        /// </summary>
        public static void _ProLoadGadgetTemplate(GadgetTemplate template, WebNodePreloader preloader)
        {
            // A null template is ignored; otherwise only the gadget's asset bundle is preloaded.
            if (template != null)
            {
                _PreLoadURI(template.present.AssetsBundle, preloader);
            }
        }
        /// <summary>
        /// Does nothing when no preloader is given.
        /// </summary>
        private static void _PreLoadURI(URI uri, WebNodePreloader preloader)
        {
            if (preloader != null)
            {
                preloader.PreloadByPool(uri.path);
            }
        }
        /// <summary>
        /// 预加载AI（SubFSM）
        /// </summary>
        private static void _PreLoadAISubFSMDescriptor(string modelPath, AISubFSMDescriptor desc, WebNodePreloader preloader, int aiID, int callDepth)
        {
            // Walks states, then actor data, then actions, and preloads skills only from
            // SelectSkillDescriptor actions. An empty skill list is logged with the AI ID and the
            // state name.
            if (desc != null)
            {
                for (int j = 0; j < desc.states.Count; ++j)
                {
                    List<ActorData> actorDatas = desc.states[j].actorData;
                    if (actorDatas != null)
                    {
                        for (int k = 0; k < actorDatas.Count; ++k)
                        {
                            List<ActionDescriptor> actions = actorDatas[k].actions;
                            if (actions != null)
                            {
                                for (int m = 0; m < actions.Count; ++m)
                                {
                                    SelectSkillDescriptor selectSkillDescriptor = actions[m] as SelectSkillDescriptor;
                                    if (selectSkillDescriptor != null)
                                    {
                                        if (selectSkillDescriptor.skillIDs.Length <= 0)
                                        {
                                            Console.Error.WriteLine("技能状态没有填写可以释放的技能, ai = {0}, ai_name = {1}, state_name = {2}", aiID, desc.text, desc.states[j].text);
                                        }
                                        for (int n = 0; n < selectSkillDescriptor.skillIDs.Length; ++n)
                                        {
                                            // Skills with a weight of 0 or less are skipped.
                                            if (selectSkillDescriptor.skillIDs[n].weight > 0)
                                            {
                                                CharacterPreloader.PreloadSkillGFX(modelPath, selectSkillDescriptor.skillIDs[n].skillID, preloader, callDepth);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
