/*
 * Switches the current scene's light rendering to the descriptor's index, passing its smooth flag,
 * then completes at once.
 */
using UnityEngine;
using Metadata;


namespace Unique
{
    //---------------------
    public class ApplyLightRender : ActionBase<ApplyLightRenderDescriptor>
    {
        protected override void _OnStart()
        {
            Unique.Scene.SceneManager.Instance.CurrentScene.ApplyLightRender(_descriptor.index, _descriptor.smooth);
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
