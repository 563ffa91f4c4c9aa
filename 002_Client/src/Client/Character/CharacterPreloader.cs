/*
 * Walks skill and effect data and queues the referenced GFX for pooled preloading through a
 * WebNodePreloader. Skills add the key-frame effects of their action and, if they charge, their
 * charge action, followed by every effect. Effects add their own GFX, recurse into sub-caster tick
 * and final effects, and pass summoned NPC templates to StagePreLoader. Null data, empty paths or
 * unknown ids end that branch without queuing anything.
 */
using Unique;
using Unique.Skill;
using Unique.Web;
using UnityEngine;
using Client.Stages;

namespace Client.Character
{
    public static class CharacterPreloader
    {
        public static void PreloadGFX(string gfxPath, WebNodePreloader preloader)
        {
#region PRELOAD GFXS
            // The path from GFXPathTools.GetLODPath, not the raw path, is the one queued in the
            // pool.
            gfxPath = GFXPathTools.GetLODPath(gfxPath);
            preloader.PreloadByPool(gfxPath);
#endregion
        }
		
        public static void PreloadGFXAction(string modelPath, string actionName, WebNodePreloader preloader)
        {
            // Without both a model path and an action name, no action data can be looked up, so
            // nothing is queued.
            if (string.IsNullOrEmpty(modelPath) || string.IsNullOrEmpty(actionName))
                return;

            var gfxActionData = GFXActionDataManager.Instance.GetGFXActionData(modelPath, actionName);
            if (null == gfxActionData)
                return;

            var keyFrames = gfxActionData.GFXKeyFrames;
            if (null == keyFrames)
                return;

            for (int i = 0, maxi = keyFrames.Count; i < maxi; ++i)
            {
                PreloadGFX(keyFrames[i].GFXPath, preloader);
            }
        }

        public static void PreloadEffectGFX(EffectData data, WebNodePreloader preloader, int callDepth)
        {
            if (null == data)
                return;

            PreloadGFX(data.GFXPath, preloader);

            // Sub-caster recursion keeps the same callDepth; only a summon passes callDepth + 1 to
            // StagePreLoader.
            if (data.EffectType == EffectType.SubCaster)
            {
                PreloadSubCasterEffectGFX(data as SubCasterEffectData, preloader, callDepth);
            }
            else if (data.EffectType == EffectType.Summon)
            {
                SummonEffectData summonEffect = data as SummonEffectData;

                StagePreLoader.PreLoadNPCTemplate(summonEffect.NPCID, preloader, callDepth + 1, true);
            }
        }

        public static void PreloadSubCasterEffectGFX(SubCasterEffectData data, WebNodePreloader preloader, int callDepth)
        {
            if (null == data)
                return;

            // Tick effects are queued first, then final effects, each through PreloadEffectGFX so
            // nested sub-casters and summons are followed too.
            int i, count = data.TickEffectData.Count;
            for (i = 0; i < count; ++i)
                PreloadEffectGFX(data.TickEffectData[i], preloader, callDepth);
            count = data.FinalEffectData.Count;
            for (i = 0; i < count; ++i)
                PreloadEffectGFX(data.FinalEffectData[i], preloader, callDepth);
        }

        public static void PreloadSkillGFX(string modelPath, int id, WebNodePreloader preloader, int callDepth)
        {
#region PRELOAD GFXS
            SkillData skillData = SkillDataManager.Instance.GetSkillData(id);
            if (null != skillData)
            {
                if (!string.IsNullOrEmpty(modelPath))
                {
                    PreloadGFXAction(modelPath, skillData.ActionName, preloader);
                    // The charge action is preloaded only when ChargeTime is above zero and
                    // PreCharge is false.
                    if ((float)skillData.ChargeTime > 0.0f && !(bool)skillData.PreCharge)
                    {
                        PreloadGFXAction(modelPath, skillData.ChargeActionName, preloader);
                    }
                }

                // Effects are preloaded even when modelPath is empty; only the action key frames
                // need a model.
                for (int i = 0; i < skillData.EffectData.Count; ++i)
                {
                    PreloadEffectGFX(skillData.EffectData[i], preloader, callDepth);
                }
            }
#endregion
        }

        /// <summary>
        /// Passive skills have no action to preload, so only their effect GFX are queued.
        /// </summary>
        public static void PreloadPassiveSkillGFX(int id, WebNodePreloader preloader, int callDepth)
        {
#region PRELOAD GFXS
            PassiveSkillData passiveSkillData = SkillDataManager.Instance.GetPassiveSkillData(id);
            if (null != passiveSkillData)
            {
                for (int i = 0; i < passiveSkillData.EffectData.Count; ++i)
                {
                    PreloadEffectGFX(passiveSkillData.EffectData[i], preloader, callDepth);
                }
            }
#endregion
        }
    }
}
