/*
 * Holds one shared LoginPlayer and the models preloaded for the login screen. GetLoginPlayer
 * creates the player on first use, Tick forwards frames to it, and Dispose destroys it so the next
 * GetLoginPlayer makes a new one. PreloadModel creates models and tracks them in a list,
 * ResetAllModelCullingType sets their animations to AlwaysAnimate after loading, and RecycleModel
 * unloads and destroys them.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Lua;
using Unique;
using Unique.Web;

namespace Client.Character
{
    public class LoginPlayerManager : IDisposable, ITickable
    {
        LoginPlayer _loginPlayer;
        
        List<Model> _modellist;
        
        /// <summary>
        /// Shared instance; the constructor is public, so other instances with their own player and
        /// model list can also exist.
        /// </summary>
        public static readonly LoginPlayerManager Instance = new LoginPlayerManager();

        public LoginPlayerManager()
        {
            _modellist = new List<Model>();
        }

        // 获取角色
        public LoginPlayer GetLoginPlayer()
        {
            if (_loginPlayer == null)
            {
                _loginPlayer = new LoginPlayer ();
            }

            return _loginPlayer;
        }

        public void Tick(float deltaTime) 
        {
            if (_loginPlayer != null)
            {
                _loginPlayer.Tick (deltaTime);
            }
        }

        public void Dispose() 
        {
            if (_loginPlayer != null)
            {
                _loginPlayer.Destroy ();
                _loginPlayer = null;
            }
		}
            
        //预加载模型
        public void PreloadModel(string modelPath, WebNodePreloader preloader)
        {
            // Empty paths and paths already in the preloader are skipped, so each path is created
            // and tracked once per preloader.
            if(!string.IsNullOrEmpty(modelPath) && !preloader.Contains(modelPath))
            {
                Model model = ModelManager.Instance.CreateModel(modelPath);
                preloader.Add(model.WebNode, null);
                _modellist.Add(model);
            }
        }
        
        //见资源加载完成后将所有已缓存的资源设置为AlwaysAnimate，否则在不是当前屏幕显示区域可能只
        //播放第一帧，而实际动画时间是很长的
        public void ResetAllModelCullingType()
        {
            for(int i = 0; i < _modellist.Count; i++)
            {
                Model model = _modellist[i];
                // Models whose object or Animation is not yet available are skipped, so calling
                // this before loading finishes leaves them unchanged.
                if(model == null) continue;
                GameObject go = model.ResourceObject;
                if(go == null) continue;
                UnityEngine.Animation animation = go.GetComponent(typeof(UnityEngine.Animation)) as UnityEngine.Animation;
                if(animation == null) continue;
                if(animation.cullingType != AnimationCullingType.AlwaysAnimate)
                {
                    animation.cullingType = AnimationCullingType.AlwaysAnimate;
                }
            }
        }
        
        public void RecycleModel()
        {
            if(_modellist.Count > 0)
            {
                for(int i = 0; i < _modellist.Count; i++)
                {
                    // Each model is unloaded before it is destroyed; the list holds nulls until
                    // Clear empties it.
                    _modellist[i].Unload();
                    _modellist[i].Destroy();
                    _modellist[i] = null;
                }
                _modellist.Clear();
            }
        }
        
    }
}
