/*
 * Keeps a name-keyed table of the animation clips an Animation component can play, and fetches
 * missing clips on demand. Play, blend and preload requests first check the table. On a miss, they
 * turn the action name into a path through the supplied getter and start a coroutine that loads
 * the asset through WebManager. The coroutine then adds the clip to both the Animation and the
 * table, and plays or blends it. Removal goes through the same table, so the table and the
 * Animation's clips change together.
 */
using Unique.Web;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Unique.Collections;

namespace Unique
{
    public class LazyActionLoader
    {
        /// <summary>
        /// When set, a load that finishes after the Animation is gone returns quietly instead of
        /// logging an error.
        /// </summary>
        public bool isDead; 
        private Animation _animation;

        private struct PlayArgument
        {
            public string action;
            public float speed;
            public float fadeLength;
            public PlayMode mode;
            public float startTime;
        }

        private struct BlendArgument
        {
            public string action;
            public float speed;
            public float fadeLength;
            public float targetWeight;
        }

        /// <summary>
        /// Maps an action name to a local asset path; a null getter or an empty result means the
        /// action cannot be loaded.
        /// </summary>
        private Func<string, string> _pathGetter;

        /// <summary>
        /// Values are AnimationClip for clips found on the model or added directly, and the loading
        /// WebItem for clips added by a finished load.
        /// </summary>
        private readonly SortedTable<string, object> _clips;
        
        public LazyActionLoader(Animation animation, Func<string, string> pathGetter)
        {
            _animation = animation;
            _pathGetter = pathGetter;

            // Capacity is rounded up to a power of two, e.g. 5 clips give 8.
            int clipCount = Mathf.NextPowerOfTwo(animation.GetClipCount());
            _clips = new SortedTable<string, object>(clipCount);

            foreach (AnimationState state in animation)
            {
                AnimationClip clip = state.clip;
                if (clip != null)
                {
                    string name = clip.name;

                    // On duplicate clip names, only the first state's clip is kept in the table;
                    // later ones just log a warning.
                    if (_clips.ContainsKey(name))
                    {
                        Console.Warning.WriteLine("Action和骨骼模型中含有相同名称的动作:{0},已输入资源汇总的动作会被模型中的覆盖.",
                            name);
                    }
                    else
                    {
                        _clips.Add(name, clip);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the clip played at once or a load began; after a load begins, true
        /// does not mean it will play, since a failed load simply ends the coroutine.
        /// </summary>
        public bool LoadAndPlayAction(string action, float speed, float fadeLength, PlayMode mode, float startTime)
        {
            if (string.IsNullOrEmpty(action))
            {
                return false;
            }

            PlayArgument argument = new PlayArgument
            {
                action = action,
                speed = speed,
                fadeLength = fadeLength,
                mode = mode,
                startTime = startTime
            };

            bool hasClip = HasActionClip(action);
            if (hasClip)
            {
                return _PlayAction(argument);
            }

            if (_pathGetter != null)
            {
                string path = _pathGetter(action);
                if (!string.IsNullOrEmpty(path))
                {
                    CoroutineManager.StartCoroutine(_CoLoadAndPlayAction(path, argument));
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Waits one frame at a time until the item no longer needs yielding, then registers the
        /// clip and plays it with the arguments captured at request time.
        /// </summary>
        IEnumerator _CoLoadAndPlayAction(string localPath, PlayArgument playArgument)
        {
            WebArgument webArgument = new WebArgument() {localPath = localPath, flags = (WebFlags) 288};
            WebItem webItem = WebManager.LoadWebItem(webArgument, null);
            while (webItem.NeedYieldEx())
            {
                yield return null;
            }

            bool ret = _AddActionClip(webItem);
            if (ret)
            {
                _PlayAction(playArgument);
            }
        }

        /// <summary>
        /// Unlike play, a clip already present always reports true, because Blend returns no
        /// result.
        /// </summary>
        public bool LoadAndBlendAction(string action, float speed, float targetWeight, float fadeLength)
        {
            if (string.IsNullOrEmpty(action))
            {
                return false;
            }

            BlendArgument argument = new BlendArgument
            {
                action = action,
                speed = speed,
                targetWeight = targetWeight,
                fadeLength = fadeLength
            };

            if (HasActionClip(action))
            {
                _BlendAction(argument);
                return true;
            }

            if (_pathGetter != null)
            {
                string path = _pathGetter(action);
                if (!string.IsNullOrEmpty(path))
                {
                    CoroutineManager.StartCoroutine(_CoLoadAndBlendAction(path, argument));
                    return true;
                }
            }

            return false;
        }
        
        IEnumerator _CoLoadAndBlendAction(string localPath, BlendArgument blendArgument)
        {
            WebArgument webArgument = new WebArgument() {localPath = localPath, flags = (WebFlags) 288};
            WebItem webItem = WebManager.LoadWebItem(webArgument, null);
            while (webItem.NeedYieldEx())
            {
                yield return null;
            }

            bool ret = _AddActionClip(webItem);
            if (ret)
            {
                _BlendAction(blendArgument);
            }
        }

        /// <summary>
        /// Requires the clip to be registered; callers check HasActionClip or load it first.
        /// </summary>
        void _BlendAction(BlendArgument arg)
        {
            string action = arg.action;
            _animation[action].speed = arg.speed;
            _animation.Blend(action, arg.targetWeight, arg.fadeLength);
        }

        /// <summary>
        /// Fails without adding when the Animation is destroyed or the asset is not an
        /// AnimationClip. The clip is registered under its own asset name, while the following play
        /// or blend looks it up by the requested action name.
        /// </summary>
        bool _AddActionClip(WebItem web)
        {
            // Unity's overloaded equality also treats a destroyed Animation as null here.
            if (null == _animation)
            {
                if (isDead)
                {
                    return false;
                }

                Console.Error.WriteLine("Animation属性已经释放,请使用 PluginHelper.HasUnityObject(resourceInstance) 检查是否已经释放,然后再访问Animation属性," +
                                                  "WebItem={0}", web);
                return false;
            }
           
            AnimationClip clip = web.mainAsset as AnimationClip;
            if (null == clip)
            {
                Console.Error.WriteLine("加载的资源不是AnimationClip类型,WebItem={0}", web);
                return false;
            }

            string action = clip.name;
            // False if a clip of that name already exists, e.g. when two loads for the same action
            // overlap.
            bool added = AddActionClip(clip, action);
            if (added)
            {
                _clips[action] = web;//防止加载资源过程中，WebItem因解除加载事件订阅而释放
            }
            
            return added;
        }

        /// <summary>
        /// Sets speed and start time, then cross-fades over fadeLength seconds when it is positive;
        /// a zero or negative fade plays immediately and returns Play's result.
        /// </summary>
        bool _PlayAction(PlayArgument arg)
        {
            string action = arg.action;
            _animation[action].speed = arg.speed;
            _animation[action].time = arg.startTime;
            if (arg.fadeLength > 0f)
            {
                _animation.CrossFade(action, arg.fadeLength, arg.mode);
                return true;
            }

            return _animation.Play(action, arg.mode);

        }

        /// <summary>
        /// Warms the cache with only the first action listed for the resource; does nothing if
        /// there is none or it is already present.
        /// </summary>
        public void PreloadActionWebItem(string resourceInstanceKey)
        {
            string action = _GetOneActionName(resourceInstanceKey);
            if (string.IsNullOrEmpty(action))
            {
                return;
            }

            if (HasActionClip(action))
            {
                return;
            }

            if (_pathGetter != null)
            {
                string path = _pathGetter(action);
                if (!string.IsNullOrEmpty(path))
                {
                    CoroutineManager.StartCoroutine(_CoLoadAction(path));
                }
            }

        }

        IEnumerator _CoLoadAction(string localPath)
        {
            WebArgument webArgument = new WebArgument() {localPath = localPath, flags = (WebFlags) 288};
            WebItem webItem = WebManager.LoadWebItem(webArgument, null);
            while (webItem.NeedYieldEx())
            {
                yield return null;
            }

            // The result is ignored; a failed preload leaves the action absent, so a later request
            // tries the load again.
            _AddActionClip(webItem);
        }

        
        /// <summary>
        /// Returns the first key in the action map's enumeration order, or an empty string when no
        /// map exists or it is empty.
        /// </summary>
        string _GetOneActionName(string resourceInstanceKey)
        {
            GFXActionDataMap actionDataMap = GFXActionDataManager.Instance.GetGFXActionDataMap(resourceInstanceKey);
            if (actionDataMap != null)
            {
                foreach (var pair in actionDataMap.ActionMap)
                {
                    return pair.Key;
                }
            }

            return string.Empty;
        }

        public bool HasActionClip(string action)
        {
            // Null or empty names are never reported as present.
            return !string.IsNullOrEmpty(action) && _clips.ContainsKey(action);
        }

        /// <summary>
        /// Adds to both the Animation and the table so they stay in step; rejects null inputs and
        /// existing names rather than replacing them.
        /// </summary>
        public bool AddActionClip(AnimationClip clip, string actionName)
        {
            if (_animation != null && clip != null && !string.IsNullOrEmpty(actionName) && (HasActionClip(actionName) == false))
            {
                _animation.AddClip(clip, actionName);
                _clips.Add(actionName, clip);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every listed action that is in the table, which includes model clips with the
        /// same name.
        /// </summary>
        public void RemoveAllExternalClips(string resourceInstanceKey)
        {
            GFXActionDataMap actionDataMap = GFXActionDataManager.Instance.GetGFXActionDataMap(resourceInstanceKey);
            if (actionDataMap != null)
            {
                foreach (var pair in actionDataMap.ActionMap)
                {
                    RemoveActionClip(pair.Key);
                }
            }
        }

        /// <summary>
        /// Names absent from the table return false and leave the Animation untouched.
        /// </summary>
        public bool RemoveActionClip(string actionName)
        {
            if (HasActionClip(actionName))
            {
                _animation.RemoveClip(actionName);
                _clips.Remove(actionName);
                return true;
            }
            return false;
        }
    }
}
