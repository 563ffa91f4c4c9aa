/*
 * Preloads a list of client stages one after another. AddLoadClientStage queues stages, and
 * StartProload loads the stage at _loadIndex as the current stage and points the loading UI at its
 * group. When that group finishes, _OnResourceLoaded finalises the stage and moves on to the next.
 * After the last stage IsLoaded turns true and the list is emptied; with an empty list it turns
 * true at once.
 */
using System.Collections.Generic;
using Client.Stages;
using Unique;
using Unique.Stages;
using Unique.UIEngine;
using Unique.Web;
using Client.UI.Controller;

using Client.GameFSM;
namespace Client.GameFSM
{
    [Lua.WrappableAttribute]
    public class PreloadPrologueAid
    {
        private bool _isLoadingClientStage;

        private bool _isLoaded;

        /// <summary>
        /// Index of the stage being loaded; it only grows.
        /// </summary>
        private int _loadIndex;
        private List<Stage> _loadStageList;
        private WebGroup _loadingWebGroup;
        private readonly WebNodePreloader _preloader;

        public PreloadPrologueAid()
        {
            _loadStageList = new List<Stage>();
            _preloader = new WebNodePreloader();
        }

        public void AddLoadClientStage(int stageID, LevelDifficulty difficulty)
        {
            var clientStageDesc = new ClientStageDescriptor(stageID, difficulty, 0);

            _loadStageList.Add(ClientStageManager.Instance.CreateStage(clientStageDesc));
        }

        public void StartProload()
        {
            _ProloadSence();
        }

        private void _ProloadSence()
        {
            if (_loadIndex < _loadStageList.Count)
            {
                _isLoadingClientStage = true;

                ClientStageManager.Instance.CurrentStage = _loadStageList[_loadIndex];
                var stagePreloader = ClientStageManager.Instance.CurrentStage.Load();

                var group = WebManager.CreateWebGroup(stagePreloader.GetNodes(), _OnResourceLoaded);

                var controllerManager = UIControllerManager.Instance;
                var controller = controllerManager.GetController<UILoadingControllerEx>();

                controller.SetWebGroup(group);
                _loadingWebGroup = group;
                // The stage's nodes are also merged into _preloader, which Clear empties.
                ExtendedWebNodePreloader.AddEx(_preloader, stagePreloader);
            }
            else
            {
                _isLoaded = true;
                _loadStageList.Clear();
            }
        }

        public void HideUILoading()
        {
            UIControllerManager.Instance.GetController<UILoadingControllerEx>().Visible = false;
        }

        public void Kill()
        {
            Clear();

            _loadStageList.Clear();

            if (_isLoadingClientStage)
            {
                _isLoadingClientStage = false;
                Game.Instance.FinaliseStage();
            }
        }

        /// <summary>
        /// Clear stops the current group and empties the preloader but keeps the queued stages and
        /// the index; Kill also drops the queue and finalises a stage whose load is still in
        /// progress.
        /// </summary>
        public void Clear()
        {
            if (_loadingWebGroup != null)
            {
                _loadingWebGroup.Kill();
                _loadingWebGroup = null;
            }

            _preloader.Clear();
        }

        private void _OnResourceLoaded(WebGroup group)
        {
            // The flag is cleared before FinaliseStage so a later Kill does not finalise the same
            // stage again.
            _isLoadingClientStage = false;
            Game.Instance.FinaliseStage();

            _loadIndex += 1;
            _ProloadSence();
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
        }
    }
}
