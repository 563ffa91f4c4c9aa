/*
 * Static entry point the game uses to start, stop and skip timeline animations. Init installs the
 * TLAnim factory in AnimManager once. While the global enable flag is set, PlayAnimation looks up
 * a template, wraps the triggering unit into a fresh runtime context and starts a controller. Stop
 * and skip calls gather controllers from AnimManager and call Finish on each, and skipping honours
 * each template's skip rule.
 */
using System;
using System.Collections.Generic;
using Anim;
using UnityEngine;
using Unique.StageUnits;

namespace Client.Animation
{
    public static class TLAnimRuntimeManager
    {
        private static bool _isEnabled = true;

        public static void Init()
        {
            // The factory is installed only while AnimManager has no API yet, so repeated Init
            // calls keep the first factory.
            if(AnimManager.Instance.API == null)
            {
                AnimManager.Instance.SetFactory(new TLAnimResourceFactory());
            }
        }

        public static void Dispose()
        {
        }

        public static AnimController PlayAnimation(int id, Vector3 position, Quaternion rotation, StageUnit unit)
        {
            if (!IsEnabled())
            {
                return null;
            }
            AnimTemplate template = Anim.AnimManager.Instance.API.GetAnimTemplateWithId(id);
            if (template != null)
            {
                TLAnimRuntimeContext context = new TLAnimRuntimeContext();
                // The unit is stored under the key action_character. If it is null or of an
                // unlisted type, the context simply lacks that resource.
                context.AddInputResource("action_character", unit);
                context.Position = position;
                context.Rotation = rotation;
                // The game flag is set on AnimManager before the controller starts.
                Anim.AnimManager.Instance.IsRunInGame = true;
                return AnimController.Play(template, context);
            }
            else
            {
                Console.Error.WriteLine("[TLAnimRuntimeManager]PlayAnimation, 找不到动画模板, id={0}", id);
            }
            return null;
        }

        public static void StopAnimation(int id)
        {
            List<AnimController> animList = AnimManager.Instance.GetPlayingControllers(id);
            _StopAnimations(animList);
        }

        public static void StopAllAnimations()
        {
            // Only unfinished controllers are finished; after that, resources kept alive past
            // their animations are released.
            List<AnimController> animList = GetNotFinishedAnims();
            _StopAnimations(animList);
            AnimManager.Instance.ClearKeptAliveResources();
        }

        private static void _StopAnimations(List<AnimController> animList)
        {
            if(animList != null)
            {
                // The count is read once, before the loop starts.
                for(int i = animList.Count, ii = 0; ii < i; ++ii)
                {
                    AnimController ctrl = animList[ii];
                    if(ctrl != null)
                    {
                        ctrl.Finish();
                    }
                }
            }
        }

        public static void SkipAllAnimations()
        {
            AnimManager animMgr = AnimManager.Instance;
            // A controller is skipped when its template allows it and never when its template
            // forbids it. Under FirstPlay it is skipped only once the player has seen the
            // animation before. Unknown skip types are not skipped.
            List<AnimController> result = animMgr.GetPlayingControllers((AnimController ctrl) =>
            {
                if (ctrl != null && !ctrl.Finished)
                {
                    switch (ctrl.Context.Template.anim_skip_type)
                    {
                        case AnimSkipType.Allow:
                            return true;
                        case AnimSkipType.Forbidden:
                            return false;
                        case AnimSkipType.FirstPlay:
                            return !_IsFirstPlayController(ctrl);
                        default:
                            return false;
                    }
                }
                return false;
            });
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i] != null)
                {
                    result[i].Finish();
                }
            }
        }

        public static List<AnimController> GetNotFinishedAnims()
        {
            AnimManager animMgr = AnimManager.Instance;
            List<AnimController> result = animMgr.GetPlayingControllers((AnimController ctrl) =>
            {
                if (ctrl != null && !ctrl.Finished)
                    return true;
                return false;
            });
            return result;
        }

        private static bool _IsFirstPlayController(AnimController ctrl)
        {
            // The per-role setting is keyed by the animation-state key combined with the template
            // id, and it defaults to 0 when unset. A missing value therefore counts as a first
            // play.
            int val = Client.UserConfig.GameUserConfigManager.Instance.LoadRoleValue(
                        Unique.UI.TutorialConsts.UserSetting.AnimationState + ctrl.Context.Template.id, 0);
            return val == 0;
        }

        /// <summary>
        /// Only PlayAnimation checks this flag, so stopping and skipping still work while
        /// animations are disabled.
        /// </summary>
        public static void Enable(bool enabled)
        {
            _isEnabled = enabled;
        }

        public static bool IsEnabled()
        {
            return _isEnabled;
        }
    }
}
