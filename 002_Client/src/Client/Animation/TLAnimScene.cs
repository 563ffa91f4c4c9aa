/*
 * Adapts a loaded Scene to the animation system, exposing its root object and letting a timeline
 * make it the current scene. It always reports itself as visible and ignores visibility changes.
 * Destroying it goes through SceneManager.
 */
using Anim;
using UnityEngine;
using Unique.Scene;

namespace Client.Animation
{
    public class TLAnimScene : IAnimImplement, IAnimScene
    {
        private readonly Scene scene;

        #region Implementation of IAnimImplement

        public TLAnimScene(Scene scene)
        {
            this.scene = scene;
        }

        public int ID
        {
            get { return 0; }
        }

        public bool Visible
        {
            get { return true; }
            set
            {
            }
        }

        #endregion

        public GameObject UnityGameObject
        {
            get { return scene == null ? null : scene.Root; }
        }

        public void Init(StoryBoard storyBoard)
        {
        }

        public void Tick(float deltaTime)
        {
        }

        public void Destroy()
        {
            // DestroyScene takes no argument, so SceneManager chooses which scene is removed, not
            // this wrapper.
            SceneManager.Instance.DestroyScene();
        }

        public void Finish()
        {
        }

        public void SwitchTo()
        {
            SceneManager.Instance.CurrentScene = scene;
        }
    }
}
