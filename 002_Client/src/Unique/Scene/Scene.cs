/*
 * Loads a scene described by a SceneDataTemplate. It starts a garbage-collection coroutine and
 * queues the navmesh and one SubScene per light resource on a WebNodePreloader. A second coroutine
 * then waits for every queued node before applying the discard level, lighting data, static
 * batching, lightmaps and the first light render. IsLoaded turns true and the callback runs only
 * after that coroutine finishes. Destroy strips loaded effects from the host player and pets,
 * unloads navigation and subscenes, and stops a load still in progress.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using Unique.Web;
using UnityEngine;
using System.IO;
using Unique.Navigation;
using Unique.Collections;
using Client.Character;
using Metadata;

namespace Unique.Scene
{
    public class Scene
    {
        #region public methods

        /// <summary>
        /// Starts at DiscardSceneLevel.High, which is pushed to the subscenes once loading
        /// completes.
        /// </summary>
        public Scene()
        {
            _discardAllSceneEffect = DiscardSceneLevel.High;
            _subScenes = new List<SubScene>();
        }

        /// <summary>
        /// Returns the preloader so that callers can follow its progress; LoadForEditor runs the
        /// same path and drops it.
        /// </summary>
        public WebNodePreloader Load(SceneDataTemplate template, Action<Scene> onSceneLoaded = null)
        {
            return _Load(template, onSceneLoaded);
        }

        public void LoadForEditor(SceneDataTemplate template, Action<Scene> onSceneLoaded = null)
        {
            _Load(template, onSceneLoaded);
        }

        /// <summary>
        /// Effects are removed from characters before the subscenes are unloaded, and the loading
        /// coroutine is stopped last.
        /// </summary>
        public void Destroy()
        {
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (hostPlayer != null && hostPlayer.GetModel() != null)
            {
                hostPlayer.GetModel().RemoveAllLoadedGFXs();
            }

            SortedTable<int, Character>.ValueList pets = PetManager.Instance.GetAllPets();
            for (int count = pets.Count, i = 0; i < count; i++)
            {
                Character pet = pets[i];
                if (pet != null && pet.GetModel() != null)
                {
                    pet.GetModel().RemoveAllLoadedGFXs();
                }
            }

            _Unload();
            CoroutineManager.KillCoroutine(ref _loadingSceneRoutine);
        }

        public void ApplyLightRender(int index = 0, float smooth = -1.0f)
        {
            _ApplyLightRender(index, smooth);
        }

        #endregion

        #region private methods

        private WebNodePreloader _Load(SceneDataTemplate template, Action<Scene> onSceneLoaded = null)
        {
            _sceneDataTemplate = template;

            // Runs alongside loading and is not part of the preloader's wait.
            CoroutineManager.StartCoroutine(_CoCollectGarbage());

            WebNodePreloader preloader = new WebNodePreloader();

            // navmesh
            if (!string.IsNullOrEmpty(template.NavmeshName))
            {
                IWebNode node = _LoadNavmesh(template.NavmeshName);
                preloader.Add(node, null);
            }

            // Each subscene index matches its position in template.LightResources.
            _subScenes.Clear();
            for (int i = 0; i < template.LightResources.Count; ++i)
            {
                SubScene subscene = new SubScene(i);
                subscene.Load(template.LightResources[i], ref preloader);
                _subScenes.Add(subscene);
            }


            // The node list is captured at this point, so nodes added to the preloader afterwards
            // are not awaited.
            IList<IWebNode> waitingNodes = preloader.GetNodes();
            _loadingSceneRoutine = _CoOnSceneLoaded(waitingNodes, onSceneLoaded);
            CoroutineManager.StartCoroutine(_loadingSceneRoutine);

            return preloader;
        }

        /// <summary>
        /// Waits on the nodes one after another, yielding a frame at a time until each reports
        /// isUseless, so the total wait is that of the slowest node.
        /// </summary>
        private IEnumerator _CoOnSceneLoaded(IList<IWebNode> waitingWebNodes,
            Action<Scene> onSceneLoaded)
        {
            int waitCount = waitingWebNodes.Count;
            for (int i = 0; i < waitCount; ++i)
            {
                IWebNode node = waitingWebNodes[i];
                while (!node.isUseless)
                {
                    yield return null;
                }
            }

            // apply LightmapData
            DiscardAllSceneEffect = _discardAllSceneEffect;
            // The discard level was reassigned just above so that its setter reaches the
            // now-loaded subscenes; lighting data is then assigned to every subscene.
            for (int i = 0; i < _subScenes.Count; ++i)
            {
                _subScenes[i].AssignSceneLightingData();
            }

            // Batching runs only after all subscenes have their per-renderer lightmap values.
            for (int i = 0; i < _subScenes.Count; ++i)
            {
                _subScenes[i].StaticBatchingCombine();
            }

            // Only subscenes with a texture contribute, so the lightmap slots are packed: if
            // subscenes 0 and 2 have textures, they land in slots 0 and 1. Only lightmapFar is
            // set.
            List<LightmapData> lightmaps = new List<LightmapData>();
            for (int i = 0; i < _subScenes.Count; ++i)
            {
                Texture2D texture = _subScenes[i].GetSceneLightingTexture();
                if (texture != null)
                {
                    LightmapData lightmap = new LightmapData();
                    lightmap.lightmapFar = texture;
                    lightmaps.Add(lightmap);
                }
            }

            LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
            // With no textures, the previous LightmapSettings.lightmaps stay in place.
            if (lightmaps.Count > 0)
            {
                LightmapSettings.lightmaps = lightmaps.ToArray();
            }

            // _loaded is set before the callback, so IsLoaded is already true inside it.
            _ApplyLightRender(0, -1.0f);
            _loaded = true;
            CallbackTools.Handle(ref onSceneLoaded, this, string.Empty);

            _loadingSceneRoutine = null;
        }

        public bool IsLoaded { get { return _loaded; } }

        /// <summary>
        /// An empty name yields the shared EmptyWebNode instead of a request.
        /// </summary>
        private IWebNode _LoadNavmesh(string navmeshName)
        {
            if (string.IsNullOrEmpty(navmeshName))
            {
                return EmptyWebNode.Instance;
            }

            return WebManager.LoadWebItem(navmeshName, _OnLoadNavmesh);
        }

        /// <summary>
        /// An error leaves _hasNavmesh unchanged, and empty data skips loading as well.
        /// </summary>
        private void _OnLoadNavmesh(WebItem item)
        {
            if (!string.IsNullOrEmpty(item.error))
            {
                Console.Error.WriteLine(item.error);
                return;
            }

            byte[] data = item.bytes;

            if (data.Length > 0)
            {
                NavigationManagerSafeOperation.debugMode = true;
                _hasNavmesh = NavigationManager.Instance.LoadScene(new MemoryStream(data));
            }
        }

        /// <summary>
        /// Nulling the template makes later _ApplyLightRender calls log an error and return.
        /// </summary>
        private void _Unload()
        {
            NavigationManager.Instance.ClearScene();

            _sceneDataTemplate = null;

            for (int i = 0; i < _subScenes.Count; i++)
            {
                _subScenes[i].Unload();
            }
            _subScenes.Clear();
        }

        /// <summary>
        /// Spreads the cleanup over frames. It releases inactive UIDrawCall objects, calls
        /// os.collectgarbage and the Lua collector, waits for unused assets to unload, then calls
        /// GC.Collect.
        /// </summary>
        private IEnumerator _CoCollectGarbage()
        {
            // cache GameObject in UIDrawCall
            UIDrawCall.ReleaseInactive();
            yield return null;

            os.collectgarbage();
            Lua.LuaManager.Instance.CollectGarbage();
            yield return null;

            AsyncOperation async = Client.Game.UnloadUnusedAssets();
            while (!async.isDone)
            {
                yield return null;
            }
            System.GC.Collect();
        }

        /// <summary>
        /// An index at or past LightRenders.Count returns silently, and a null entry is skipped.
        /// smooth is passed to SceneManager.SetLightRender unchanged.
        /// </summary>
        private void _ApplyLightRender(int index, float smooth)
        {
            if (_sceneDataTemplate == null)
            {
                Console.Error.WriteLine("[Scene._ApplyLightRender] scene file data is null!");
                return;
            }

            if (_sceneDataTemplate.LightRenders.Count <= index)
            {
                return;
            }

            LightRenderMetadata lightrender = _sceneDataTemplate.LightRenders[index];
            if (lightrender != null)
            {
                SceneManager.Instance.SetLightRender(lightrender, smooth);
            }
        }

        private void _SetTransformActive(Transform root, string name, bool active)
        {
            Transform trans = root.DeepFindEx(name);
            if (trans != null)
            {
                trans.gameObject.SetActiveEx(active);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Setting the value stores the level and forwards it to every current subscene; during
        /// loading it is reapplied once all nodes are in.
        /// </summary>
        public DiscardSceneLevel DiscardAllSceneEffect
        {
            get
            {
                return _discardAllSceneEffect;
            }

            set
            {
                _discardAllSceneEffect = value;
                for (int i = 0; i < _subScenes.Count; i++)
                {
                    _subScenes[i].SetDiscardSceneEffect(_discardAllSceneEffect);
                }
            }
        }

        public bool HasNavmesh { get { return _hasNavmesh; } }

        /// <summary>
        /// Requires a template: reading this before Load or after Destroy dereferences a null
        /// _sceneDataTemplate.
        /// </summary>
        public int LightRenderCount
        {
            get
            {
                return _sceneDataTemplate.LightRenders.Count;
            }
        }

        /// <summary>
        /// Returns the first subscene's MainObject, or null when there are no subscenes.
        /// </summary>
        public GameObject Root
        {
            get
            {
                if (_subScenes != null && _subScenes.Count > 0)
                {
                    return _subScenes[0].MainObject;
                }
                return null;
            }
        }

        #endregion

        #region fields

        private bool _loaded;

        private SceneDataTemplate _sceneDataTemplate;

        private bool _hasNavmesh;

        private IEnumerator _loadingSceneRoutine;

        private DiscardSceneLevel _discardAllSceneEffect;

        private List<SubScene> _subScenes;

        #endregion
    }
}
