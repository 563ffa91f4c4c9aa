/*
 * Adapts a Stage to the animation system. Visibility toggles the stage's root object, and Destroy
 * destroys the stage. SwitchTo makes the stage's current scene the scene manager's current scene.
 * All other lifecycle calls do nothing.
 */
using Anim;
using UnityEngine;
using Unique.Stages;

namespace Client.Animation
{
    public class TLAnimStage : IAnimImplement, IAnimStage
    {
        private readonly Stage stage;

        #region Implementation of IAnimImplement

        public TLAnimStage(Stage stage)
        {
            this.stage = stage;
        }

        public int ID
        {
            get { return 0; }
        }

        public bool Visible
        {
            get {
                // activeSelf reads the root's own flag, so a root under an inactive parent still
                // reports visible.
                return stage != null && stage.Root.activeSelf;
            }
            set 
            {
                if(stage != null)
                {
                    stage.Root.SetActive(value);
                }
            }
        }

        #endregion

        public GameObject UnityGameObject
        {
            get { return stage == null ? null : stage.Root; }
        }

        public void Init(StoryBoard storyBoard)
        {
        }

        public void Tick(float deltaTime)
        {
        }

        public void Destroy()
        {
            stage.Destroy();
        }

        public void Finish()
        {
        }
        public void SwitchTo()
        {
            Unique.Scene.SceneManager.Instance.CurrentScene = stage.CurrentScene;
        }
    }
}
