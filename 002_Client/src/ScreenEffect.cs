using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A full-screen camera effect with named parameters that ScreenEffectManager and previewers set;
/// each effect says how costly it is and whether it draws after the scene.
/// </summary>
public abstract class ScreenEffect
{
    /// <summary>
    /// How costly an effect is; effects above the manager's MaxOverheadLevel stay off.
    /// </summary>
    public enum Overhead
    {
        Low,
        Medium,
        High
    }

    private readonly Dictionary<string, IScreenEffectParam> _params = new Dictionary<string, IScreenEffectParam>();

    public abstract Overhead GetOverheadLevel();

    public abstract bool IsPostEffect();

    public virtual void OnLateUpdate()
    {
    }

    public virtual void OnPreRender()
    {
    }

    public virtual void OnPostRender()
    {
    }

    public virtual void OnRenderImage(RenderTexture src, RenderTexture dst)
    {
        Graphics.Blit(src, dst);
    }

    /// <summary>
    /// Sets a parameter registered with _CreateParam; false when no parameter of that name and type.
    /// </summary>
    public bool SetParam<T>(string name, T value)
    {
        IScreenEffectParam param;
        ScreenEffectParam<T> typed = _params.TryGetValue(name, out param) ? param as ScreenEffectParam<T> : null;
        if (typed == null)
            return false;
        typed.Value = value;
        return true;
    }

    public bool GetParam<T>(string name, out T value)
    {
        IScreenEffectParam param;
        ScreenEffectParam<T> typed = _params.TryGetValue(name, out param) ? param as ScreenEffectParam<T> : null;
        value = typed != null ? typed.Value : default(T);
        return typed != null;
    }

    public void PushParams()
    {
        foreach (IScreenEffectParam param in _params.Values)
            param.Push();
    }

    public void PopParams()
    {
        foreach (IScreenEffectParam param in _params.Values)
            param.Pop();
    }

    public void PeekParams()
    {
        foreach (IScreenEffectParam param in _params.Values)
            param.Peek();
    }

    protected Material _CreateMaterial(string shaderName)
    {
        Shader shader = Shader.Find(shaderName);
        return shader != null ? new Material(shader) : null;
    }

    protected ScreenEffectParam<T> _CreateParam<T>(string name)
    {
        ScreenEffectParam<T> param = new ScreenEffectParam<T>(name);
        _params[name] = param;
        return param;
    }
}
