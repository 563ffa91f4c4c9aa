/*
 * Holds process-wide animation state behind a lazily created singleton: the resource factory, the
 * registered controllers and a list of resources kept alive between playbacks. Load routes each
 * unit to the factory method for its type and reports the result through onLoaded, while
 * GetPlayingControllers filters the registered controllers. SetFactory has to run before
 * GameCamera, Load or LoadDeadHero are used, since they call the factory without a null check.
 */
using System;
using System.Collections.Generic;

namespace Anim
{
    /// <summary>
    /// 动画效果管理器
    /// </summary>
    public class AnimManager
    {
        public static AnimManager Instance
        {
            get
            {
                // The first access creates the instance; later accesses return that same object.
                return AnimManager.instance ?? (AnimManager.instance = new AnimManager());
            }
        }

        public IAnimAPI API
        {
            // Unlike GameCamera, API tolerates a missing factory and returns null.
            get { return this.factory != null ? this.factory.API : null; }
        }

        public IAnimGameCamera GameCamera
        {
            get { return this.factory.GameCamera; }
        }

        public bool IsEditor
        {
            get { return this.isEditor; }
            set { this.isEditor = value; }
        }

        public bool IsRunInGame
        {
            get;
            set;
        }

        private static AnimManager instance = null;
        private bool isEditor = false;
        private IAnimResourceFactory factory;
        /// <summary>
        /// Controllers registered by AddController. Duplicates are not checked, and
        /// RemoveController removes only the first matching entry.
        /// </summary>
        private readonly List<AnimController> controllers = new List<AnimController>();

        public AnimManager()
        { }

        public void SetFactory(IAnimResourceFactory factory)
        {
            this.factory = factory;
        }

        public void AddController(AnimController controller)
        {
            this.controllers.Add(controller);
        }

        public void RemoveController(AnimController controller)
        {
            this.controllers.Remove(controller);
        }

        public List<AnimController> GetPlayingControllers(int id)
        {
            return GetPlayingControllers(delegate(AnimController ctrl)
                {
                    // An id of 0 acts as a wildcard and returns every unfinished controller, while
                    // id 5 returns only unfinished ones whose ID is 5. Null entries are excluded.
                    return (ctrl != null && !ctrl.Finished) &&
                        (ctrl.ID == id || id == 0);
                });
        }

        public List<AnimController> GetPlayingControllers(Func<AnimController, bool> condition) {
            List<AnimController> matches = new List<AnimController>();
            for (int i = 0; i < this.controllers.Count; i++)
            {
                AnimController ctrl = this.controllers[i];
                // The condition is called for each entry, including null ones, so a custom
                // condition must handle null.
                if (condition(ctrl))
                {
                    matches.Add(ctrl);
                }
            }
            return matches;
        }

        public void Load(StoryBoard storyBoard, AnimUnit unit, Action<AnimResource> onLoaded)
        {
            switch (unit.type)
            {
                case AnimUnitType.AnimUnitStage:
                    factory.LoadStage(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitCamera:
                    factory.LoadCamera(storyBoard, onLoaded);
                    break;
                case AnimUnitType.AnimUnitHero:
                    factory.LoadHero(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitExternalResource:
                    factory.LoadExternalResource(storyBoard, unit.id, unit.path, onLoaded);
                    break;
                case AnimUnitType.AnimUnitGadget:
                    factory.LoadGadget(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitMonster:
                    factory.LoadMonster(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitNPC:
                    factory.LoadNPC(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitScene:
                    factory.LoadScene(storyBoard, unit.id, onLoaded);
                    break;
                case AnimUnitType.AnimUnitBasePoint:
                    // Base points are built here with id 0 and an empty name instead of going
                    // through the factory.
                    if (onLoaded != null)
                    {
                        onLoaded(new AnimBasePoint(0, string.Empty));
                    }
                    break;
                default:
                    // Unknown unit types still invoke the callback, passing null, instead of
                    // skipping it.
                    if (onLoaded != null)
                    {
                        onLoaded(null);
                    }
                    break;
            }
        }

        public void LoadDeadHero(StoryBoard storyBoard, int index, bool initialOrder, Action<AnimResource> onLoaded)
        {
            factory.LoadHeroAtIndex(storyBoard, index, initialOrder, onLoaded);
        }

        #region KeptAliveResource

        private readonly List<AnimResource> keptAliveResources = new List<AnimResource>();

        public void AddKeptAliveResource(AnimResource r)
        {
            keptAliveResources.Add(r);
        }

        public void ClearKeptAliveResources()
        {
            foreach (var r in keptAliveResources)
            {
                // Resources whose game object is already gone are skipped rather than destroyed
                // again, and the list is emptied either way.
                if (r != null && r.UnityGameObject != null)
                {
                    r.Destroy();
                }
            }
            keptAliveResources.Clear();
        }

        #endregion
    }
}
