using UnityEngine;

/// <summary>
/// Runs one screen effect on the camera it sits on, taking its parameters from the component's
/// fields every frame, to preview the effect.
/// </summary>
public abstract class ScreenEffectPreviewer : MonoBehaviour
{
    protected ScreenEffect effect;

    protected abstract ScreenEffect Create();

    protected abstract void SetParam();

    protected virtual void OnEnable()
    {
        if (effect == null)
            effect = Create();
    }

    protected virtual void LateUpdate()
    {
        if (effect == null)
            return;
        SetParam();
        effect.OnLateUpdate();
    }

    protected virtual void OnPreRender()
    {
        if (effect != null)
            effect.OnPreRender();
    }

    protected virtual void OnPostRender()
    {
        if (effect != null)
            effect.OnPostRender();
    }

    protected virtual void OnRenderImage(RenderTexture src, RenderTexture dst)
    {
        if (effect != null)
            effect.OnRenderImage(src, dst);
        else
            Graphics.Blit(src, dst);
    }
}
