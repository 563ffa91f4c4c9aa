using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the game's screen effects by name; callers switch them on and off, set their parameters
/// (named without the shader's leading underscore) and save or restore them. An effect runs on
/// the main camera while the manager is enabled, the effect is on, and its overhead is within
/// MaxOverheadLevel.
/// </summary>
public class ScreenEffectManager
{
    private static ScreenEffectManager _instance;

    public static ScreenEffectManager Instance
    {
        get { return _instance ?? (_instance = new ScreenEffectManager()); }
    }

    private readonly Dictionary<string, ScreenEffect> _effects = new Dictionary<string, ScreenEffect>();
    private readonly HashSet<string> _enabledEffects = new HashSet<string>();
    private bool _enabled = true;

    public ScreenEffectManager()
    {
        MaxOverheadLevel = ScreenEffect.Overhead.High;
        _effects.Add("Bloom", new Bloom());
        _effects.Add("ColorCorrection", new ColorCorrection());
        _effects.Add("InvertColor", new InvertColor());
        _effects.Add("RadialBlur", new RadialBlur());
    }

    public ScreenEffect.Overhead MaxOverheadLevel { get; set; }

    public void Enable(bool enable)
    {
        _enabled = enable;
    }

    public void EnableEffect(string name, bool enable)
    {
        if (!_effects.ContainsKey(name))
            return;
        if (enable)
            _enabledEffects.Add(name);
        else
            _enabledEffects.Remove(name);
    }

    public bool IsEffectEnabled(string name)
    {
        return _enabledEffects.Contains(name);
    }

    public bool SetEffectParam<T>(string name, string param, T value)
    {
        ScreenEffect effect;
        return _effects.TryGetValue(name, out effect) && effect.SetParam("_" + param, value);
    }

    public bool GetEffectParam<T>(string name, string param, out T value)
    {
        ScreenEffect effect;
        if (_effects.TryGetValue(name, out effect))
            return effect.GetParam("_" + param, out value);
        value = default(T);
        return false;
    }

    public void PushEffectParams(string name)
    {
        ScreenEffect effect;
        if (_effects.TryGetValue(name, out effect))
            effect.PushParams();
    }

    public void PopEffectParams(string name)
    {
        ScreenEffect effect;
        if (_effects.TryGetValue(name, out effect))
            effect.PopParams();
    }

    /// <summary>
    /// Restores the last saved parameters of the effect and keeps them saved.
    /// </summary>
    public void PeekEffectParams(string name)
    {
        ScreenEffect effect;
        if (_effects.TryGetValue(name, out effect))
            effect.PeekParams();
    }

    public void PushAllEffectParams()
    {
        foreach (ScreenEffect effect in _effects.Values)
            effect.PushParams();
    }

    public void PopAllEffectParams()
    {
        foreach (ScreenEffect effect in _effects.Values)
            effect.PopParams();
    }

    /// <summary>
    /// Puts the effects on the current main camera, after the active camera changed.
    /// </summary>
    public void Apply()
    {
        Camera camera = Camera.main;
        if (camera != null && camera.GetComponent<ScreenEffectRunner>() == null)
            camera.gameObject.AddComponent<ScreenEffectRunner>();
    }

    private IEnumerable<ScreenEffect> _RunningEffects()
    {
        if (!_enabled)
            yield break;
        foreach (KeyValuePair<string, ScreenEffect> pair in _effects)
        {
            if (_enabledEffects.Contains(pair.Key) && pair.Value.GetOverheadLevel() <= MaxOverheadLevel)
                yield return pair.Value;
        }
    }

    /// <summary>
    /// Forwards the camera's frame and render messages to the running effects.
    /// </summary>
    private class ScreenEffectRunner : MonoBehaviour
    {
        private void LateUpdate()
        {
            foreach (ScreenEffect effect in Instance._RunningEffects())
                effect.OnLateUpdate();
        }

        private void OnPreRender()
        {
            foreach (ScreenEffect effect in Instance._RunningEffects())
                effect.OnPreRender();
        }

        private void OnPostRender()
        {
            foreach (ScreenEffect effect in Instance._RunningEffects())
                effect.OnPostRender();
        }

        private void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            Graphics.Blit(src, dst);
            foreach (ScreenEffect effect in Instance._RunningEffects())
            {
                if (effect.IsPostEffect())
                    effect.OnRenderImage(dst, dst);
            }
        }
    }
}
