/*
 * Wraps a loaded character object and drives its legacy Animation clips, its Animator, its named
 * bone transforms and its renderers. When the object is built or rebuilt, _OnRebuild takes bones,
 * renderers, the Animation and the Animator from a cached ModelBuilder scan. It then binds a
 * LazyActionLoader to the Animation, and all clip calls go through that loader. GFX actions are
 * keyed by name and pair a clip (ActionName) with effects; PlayGFXAction creates them on demand
 * from GFXActionDataManager, and Tick advances them each frame. Destroy resets the Animator,
 * destroys GFX actions, removes external clips and drops every cached reference before the base
 * teardown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Unique.Collections;
using Unique.Scripts;
using UnityEngine;

namespace Unique
{
  public class Model : ResourceGameObject,IBoneProvider
  {
    /// <summary>
    /// The skill-invisible name has the same value as the without-XRay name;
    /// ReplaceShaderToSkillInvisible swaps between the first two names.
    /// </summary>
    public const string CharacterWithoutXRayShaderName = "Unique/Character/Character(Without XRay)";
    public const string CharacterXRayShaderName = "Unique/Character/Character";
    public const string CharacterSkillInvisibleShaderName = "Unique/Character/Character(Without XRay)";
    /// <summary>
    /// State that _ResetAnimator plays while the model is being destroyed.
    /// </summary>
    private static readonly string _animatorInitialiseStateName = "#Init";
    /// <summary>
    /// Never assigned, so it holds 0, the Animator's base layer, which IsAnimatorStateInfoName
    /// queries.
    /// </summary>
    private static readonly int _animatorDefaultLayer;

    /// <summary>
    /// GFX actions keyed by the name callers pass; each value carries its own clip name in
    /// ActionName, which may differ from the key.
    /// </summary>
    private SortedTable<string, GFXAction> _GFXActions;
    /// <summary>
    /// Transforms keyed by game object name from the builder's scan; null until a rebuild with a
    /// live object.
    /// </summary>
    private SortedTable<string, Transform> _bones;

    private Animation _animation;
    /// <summary>
    /// Created by _SetAnimation for each non-null Animation; while it is null, every clip call
    /// returns false or does nothing.
    /// </summary>
    private LazyActionLoader _lazeActionLoader;
    /// <summary>
    /// Renderer object that material and shader edits skip; set from the Shadow bone on rebuild.
    /// </summary>
    private GameObject _shadowGameObject;
    private Animator _animator;
    private Renderer[] _renderers;
    /// <summary>
    /// Kept so that a rebuild can reapply it to the renderers it has just fetched.
    /// </summary>
    private bool _visible;

    public Model()
    {
      _GFXActions = new SortedTable<string, GFXAction>();
      _bones = null;
      _animator = null;
      _renderers = null;
      // No renderers exist yet, so this only stores the flag that _OnRebuild later reapplies.
      Visible = true;
    }

    public void ResetAnimatorTrigger(string name)
    {
      if (_animator != null)
      {
        _animator.ResetTrigger(name);
      }
    }

    public bool IsAnimatorStateInfoName(string name)
    {
      if (_animator != null)
      {
        return _animator.GetCurrentAnimatorStateInfo(_animatorDefaultLayer).IsName(name);
      }

      // Without an Animator, this falls back to comparing the Animation component's object name,
      // not a clip or state name.
      return _animation != null && _animation.name == name;
    }

    public bool PlayAnimatorState(string state)
    {
      if (_animator != null && !string.IsNullOrEmpty(state))
      {
        try
        {
          _animator.Play(state);
        }
        catch (Exception err)
        {
          Console.Error.WriteLine("Model For {0}: In PlayAnimatorState play {1} error {2}", ResourceInstanceKey, err);
        }
        // Returns true whenever an Animator and a state name are present, even if Play threw and
        // only the error was logged.
        return true;
      }
      return false;
    }

    public void SetAnimatorStateBoolProperty(string name, bool value)
    {
      if (_animator != null && !string.IsNullOrEmpty(name))
      {
        _animator.SetBool(name, value);
        // The trigger of the same name is set only while the current base-layer state already has
        // that name; clearing the bool also resets the trigger.
        if (value)
        {
          if (IsAnimatorStateInfoName(name))
          {
            _animator.SetTrigger(name);
          }
        }
        else
        {
          ResetAnimatorTrigger(name);
        }
      }
    }

    public bool IsPlayingAction(string action = null)
    {
      if (_animation != null)
      {
        // A null or empty name asks whether any clip is playing; otherwise it asks about that one
        // named clip.
        if (string.IsNullOrEmpty(action))
        {
          return _animation.isPlaying;
        }
        return _animation.IsPlaying(action);
      }

      return false;
    }

    public bool PlayAction(string action, float speed = 1f, float fadeLength = 0.2f, PlayMode mode = PlayMode.StopSameLayer, float startTime = 0f)
    {
      if (_lazeActionLoader != null)
      {
        return _lazeActionLoader.LoadAndPlayAction(action, speed, fadeLength, mode, startTime);
      }

      return false;
    }

    public bool BlendAction(string action, float speed = 1f, float targetWeight = 1f, float fadeLength = 0.1f)
    {
      if (_lazeActionLoader != null)
      {
        return _lazeActionLoader.LoadAndBlendAction(action, speed, targetWeight, fadeLength);
      }

      return false;
    }

    public void RewindAction(string action = null)
    {
      if (_animation != null)
      {
        if (string.IsNullOrEmpty(action))
        {
          _animation.Rewind();
        }
        else
        {
          _animation.Rewind(action);
        }
      }
    }

    public void StopAction(string action = null)
    {
      if (_animation != null)
      {
        if (string.IsNullOrEmpty(action))
        {
          _animation.Stop();
        }
        else
        {
          _animation.Stop(action);
        }
      }
    }

    public void SampleAction()
    {
      if (_animation != null)
      {
        _animation.Sample();
      }
    }

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public bool HasActionClip(string action)
    {
      return _lazeActionLoader != null && _lazeActionLoader.HasActionClip(action);
    }

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public int GetActionClipCount()
    {
      return _animation != null ? _animation.GetClipCount() : 0;
    }

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public bool AddActionClip(AnimationClip clip, string action)
    {
      return _lazeActionLoader != null && _lazeActionLoader.AddActionClip(clip, action);
    }

    public bool RemoveActionClip(string action)
    {
      return _lazeActionLoader != null && _lazeActionLoader.RemoveActionClip(action);
    }

    public float GetActionClipLength(string action)
    {
      if (HasActionClip(action))
      {
        // Read straight from the Animation state once HasActionClip confirms the clip; 0 for
        // unknown clips or when no loader is bound.
        return _animation[action].length;
      }

      return 0f;
    }

    public bool IsActionLoop(string action)
    {
      return HasActionClip(action) && _animation[action].wrapMode == WrapMode.Loop;
    }

    public bool SetActionSpeed(string action, float speed)
    {
      if (HasActionClip(action))
      {
        _animation[action].speed = speed;
        return true;
      }

      return false;
    }

    private void _ResetAnimator()
    {
      if (_animator != null)
      {
        // Returns the Animator to its init state and evaluates it with zero-time updates, so that
        // state is applied before Destroy drops the reference.
        _animator.Play(_animatorInitialiseStateName);
        _animator.Update(0f);
        _animator.Update(0f);
      }
    }

    private string _GetActionPath(string action)
    {
      if (!string.IsNullOrEmpty(action))
      {
        // Lookup keyed by this model's resource key and the action name; the loader receives this
        // method as its path resolver.
        return GFXActionDataManager.Instance.GetActionPath(ResourceInstanceKey, action);
      }

      return string.Empty;
    }

    public void ResetActions()
    {
      if (_lazeActionLoader != null)
      {
        // Removes the clips the loader added from outside for this resource key; runs on rebuild
        // and on destroy.
        _lazeActionLoader.RemoveAllExternalClips(ResourceInstanceKey);
      }
    }

    private void _PreloadActionWebItem()
    {
      if (_lazeActionLoader != null)
      {
        _lazeActionLoader.PreloadActionWebItem(ResourceInstanceKey);
      }
    }

    public bool IsPlayingGFXAction(string action)
    {
      return HasGFXAction(action) && _GFXActions[action].IsPlaying();
    }

    public bool PlayGFXAction(string action, Relationship relation, float speed = 1f, float fadeLength = 0.2f, PlayMode mode = PlayMode.StopAll, float startTime = 0f, bool playSFX = true)
    {
      if (string.IsNullOrEmpty(action))
      {
        return false;
      }

      // StopSameLayer stops only this action and its clip; StopAll stops every GFX action and
      // every clip; other modes stop nothing first.
      switch (mode)
      {
        case PlayMode.StopSameLayer:
          StopGFXAction(action);
          break;
        case PlayMode.StopAll:
          StopGFXAction(null);
          break;
      }

      if (HasGFXAction(action))
      {
        // The clip plays under the action's own ActionName, and then the effects start with the
        // same speed, fade and start time.
        PlayAction(_GFXActions[action].ActionName, speed, fadeLength, mode, startTime);
        _GFXActions[action].Play(relation, speed, fadeLength, startTime, playSFX);
        return true;
      }

      // An unknown name is looked up in GFXActionDataManager. On success, the recursive call finds
      // the new entry and takes the branch above, running the stop step again. Example:
      // PlayGFXAction("Attack", r) with StopAll and no entry stops everything, adds "Attack",
      // recurses, stops everything again and plays it.
      if (AddGFXAction(action))
      {
        return PlayGFXAction(action, relation, speed, fadeLength, mode, startTime, playSFX);
      }

      // No GFX data exists for the name, so it is treated as a plain clip name.
      return PlayAction(action, speed, fadeLength, mode, startTime);
    }

    public void StopGFXAction(string action = null)
    {
      // Only null means all; an empty string reaches the last branch, where StopAction also treats
      // it as stop-all.
      if (action == null)
      {
        foreach (var gfxAction in _GFXActions)
        {
          var act = gfxAction.Value;
          act.Stop();
        }
        StopAction();
      }
      else if (HasGFXAction(action))
      {
        _GFXActions[action].Stop();
        // Stops the clip by the action's ActionName, not by the key.
        StopAction(_GFXActions[action].ActionName);
      }
      else
      {
        StopAction(action);
      }
    }

    public bool HasGFXAction(string action)
    {
      if (string.IsNullOrEmpty(action))
      {
        return false;
      }
      return _GFXActions.ContainsKey(action);
    }

    public bool AddGFXAction(string action)
    {
      if (!string.IsNullOrEmpty(action) && !HasGFXAction(action))
      {
        GFXActionData actionData = GFXActionDataManager.Instance.GetGFXActionData(ResourceInstanceKey, action);

        if (actionData != null)
        {
          // Each new action is given this model as its owner.
          _GFXActions[action] = new GFXAction(actionData, this);
          return true;
        }
      }

      return false;
    }

    public bool AddGFXAction(GFXActionData data)
    {
      if (data != null && !string.IsNullOrEmpty(data.Name) && !HasGFXAction(data.Name))
      {
        _GFXActions[data.Name] = new GFXAction(data, this);
        return true;
      }

      return false;
    }

    public bool RemoveGFXAction(string action)
    {
      if (HasGFXAction(action))
      {
        _GFXActions[action].Destroy();
        _GFXActions.Remove(action);
        return true;
      }

      return false;
    }

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public float GetGFXActionLength(string action)
    {
      if (HasGFXAction(action))
      {
        // A GFX action reports its EffectiveTime; other names fall back to the clip length, or to
        // 0 when neither exists.
        return _GFXActions[action].EffectiveTime;
      }

      return GetActionClipLength(action);
    }

    public bool SetGFXActionSpeed(string action, float speed)
    {
      if (HasGFXAction(action))
      {
        // Sets both the effect speed and the speed of the ActionName clip; a name with no GFX
        // action is treated as a clip name.
        _GFXActions[action].Speed = speed;
        SetActionSpeed(_GFXActions[action].ActionName, speed);
        return true;
      }

      return SetActionSpeed(action, speed);
    }

    private void _TickGFXAction(float deltaTime)
    {
      var actions = _GFXActions.Values;
      // Indexes the table's value list, with the count fixed when the loop starts.
      for (int i = 0, size = actions.Count; i < size; ++i)
      {
        var action = actions[i];
        action.Tick(deltaTime);
      }
    }

    private void _RemoveAllGFXAction()
    {
      if (_GFXActions != null)
      {
        foreach (var action in _GFXActions)
        {
          var act = action.Value;
          act.Destroy();
        }
        _GFXActions.Clear();
      }
    }

    public void RemoveAllLoadedGFXs()
    {
      if (_GFXActions != null)
      {
        foreach (var action in _GFXActions)
        {
          var act = action.Value;
          act.RemoveAllGFX();
        }
      }
    }

    public override void Destroy()
    {
      // Order matters: the Animator is reset while it is still referenced, GFX actions are
      // destroyed before external clips are removed, and _SetAnimation(null) marks the loader dead
      // before base.Destroy runs.
      _ResetAnimator();
      _RemoveAllGFXAction();
      ResetActions();
      _bones = null;
      _SetAnimation(null);
      _animator = null;
      _renderers = null;
      base.Destroy();
    }

    protected override void _OnRebuild(GameObject go)
    {
      if (go != null)
      {
        // The component cache scans the hierarchy once; an object that already carries a cache
        // reuses its earlier scan.
        MBModelComponentCache cache = go.GetComponent<MBModelComponentCache>();
        if (!cache)
        {
          cache = go.AddComponent<MBModelComponentCache>();
          cache.Build();
        }
        _bones = cache.builder.FetchBones();
        Animation animation = cache.builder.FetchAnimation();
        _SetAnimation(animation);
        _animator = cache.builder.FetchAnimator();
        _renderers = cache.builder.FetchRenderers();
        // This object is later excluded from material and shader edits; it stays null when no such
        // bone is found.
        Transform shadowTransform = _bones.GetEx("Global/BN_Root/Shadow");
        _shadowGameObject = shadowTransform ? shadowTransform.gameObject : null;

        if (_animator != null)
        {
          // AlwaysAnimate keeps the Animator updating even when its renderers are off screen or
          // disabled.
          _animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        // Reapplies the stored flag to the renderers just fetched.
        Visible = Visible;
        // Drops external clips for this resource key, then preloads action data for the same key.
        ResetActions();
        _PreloadActionWebItem();
      }
      else
      {
        // A null object clears every cached reference, and _SetAnimation(null) marks any old
        // loader dead.
        _bones = null;
        _SetAnimation(null);
        _animator = null;
        _renderers = null;
        _shadowGameObject = null;
      }
    }

    public override void Tick(float deltaTime)
    {
      // A destroyed model skips both GFX ticking and the base tick.
      if (!IsDestroyed)
      {
        _TickGFXAction(deltaTime);
        base.Tick(deltaTime);
      }
    }

    public bool HasBone(string bone)
    {
      if (_bones != null && !string.IsNullOrEmpty(bone) && _bones.ContainsKey(bone))
      {
        return true;
      }
      return false;
    }

    public void AttachChildToBone(GameObject child, string bone)
    {
      if (!IsDestroyed && child != null && HasBone(bone))
      {
        // Parents the child to the bone; nothing happens if the model is destroyed or the bone is
        // unknown.
        child.transform.SetParent(_bones[bone]);
      }
    }

    public void AttachChildToBone(TransformObject child, string bone)
    {
      if (!IsDestroyed && child != null && !child.IsDestroyed && HasBone(bone))
      {
        child.SetParent(_bones[bone]);
      }
    }

    public void SetMaterialProperty(string key, int value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetInt(k, v));
    }

    public void SetMaterialProperty(string key, float value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetFloat(k, v));
    }

    public void SetMaterialProperty(string key, Color value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetColor(k, v));
    }

    public void SetMaterialProperty(string key, Vector4 value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetVector(k, v));
    }

    public void SetMaterialProperty(string key, Matrix4x4 value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetMatrix(k, v));
    }

    public void SetMaterialProperty(string key, Texture value)
    {
      _ForeachMaterialProperty(key, value, (material, k, v) => material.SetTexture(k, v));
    }

    /// <summary>
    /// Renderer.material gives each renderer its own material instance, so shared materials stay
    /// untouched. The shadow object and materials that lack the property are skipped. Example:
    /// SetMaterialProperty("_Color", Color.red) changes only the materials that declare _Color.
    /// </summary>
    private void _ForeachMaterialProperty<T>(string key, T value, Action<Material, string, T> action)
    {
      if (_renderers != null && action != null)
      {
        int len = _renderers.Length;
        for (int i = 0; i < len; ++i)
        {
          Renderer render = _renderers[i];
          Material material = render.material;

          if (null == material || render.gameObject == _shadowGameObject)
          {
            continue;
          }

          if (material.HasProperty(key))
          {
            action(material, key, value);
          }
        }
      }
    }

    public bool Visible
    {
      get
      {
        return _visible;
      }
      set
      {
        // Only the renderers are toggled, so bones, animation and GFX ticking keep running while
        // the model is hidden.
        _visible = value;
        if (_renderers != null)
        {
          for (int i = 0; i < _renderers.Length; ++i)
          {
            if (_renderers[i] != null)
            {
              _renderers[i].enabled = value;
            }
          }
        }
      }
    }

    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public void SetBoneVisible(string bone, bool visible)
    {
      if (HasBone(bone))
      {
        _bones[bone].SetActiveEx(visible);
      }
    }

    public void AttachObject(string boneName, Transform trans, XYZBool pos, XYZBool rotation, bool smooth, float smoothFactor)
    {
      if (null == trans || !HasBone(boneName))
      {
        return;
      }

      // Sets up an MBObjectLinker on the object with the chosen position and rotation axes and the
      // bone as its target, then applies the smoothing settings.
      var linker = trans.gameObject.SetDefaultComponentEx<MBObjectLinker>();
      linker.Init(pos, rotation, _bones[boneName]);
      linker.Smooth = smooth;
      linker.SmoothFactor = smoothFactor;
    }

    private void _SetAnimation(Animation animation)
    {
      _animation = animation;
      if (null != animation)
      {
        // Each new Animation gets a fresh loader that resolves clip paths through _GetActionPath;
        // the previous loader is replaced.
        _lazeActionLoader = new LazyActionLoader(animation, _GetActionPath);
      }
      else
      {
        if (_lazeActionLoader != null)
        {
          // The dropped loader is flagged dead before the reference is cleared.
          _lazeActionLoader.isDead = true;
        }
        _lazeActionLoader = null;
      }
    }

    public Vector3 GetBonePosition(string bone)
    {
      if (HasBone(bone))
      {
        return _bones[bone].position;
      }

      // An unknown bone falls back to the model's own world position; GetBoneRotation does the
      // same for rotation.
      return GetPosition(Space.World);
    }

    public Quaternion GetBoneRotation(string bone)
    {
      if (HasBone(bone))
      {
        return _bones[bone].rotation;
      }

      return GetRotation(Space.World);
    }

    public void ReplaceShaderToSkillInvisible(bool replace)
    {
      if (_renderers == null)
      {
        return;
      }

      // With replace true, XRay materials move to the without-XRay shader; with false, they move
      // back. Only materials currently on the source shader change.
      string originalName = replace ? CharacterXRayShaderName : CharacterWithoutXRayShaderName;
      string replaceName = replace ? CharacterWithoutXRayShaderName : CharacterXRayShaderName;
      int len = _renderers.Length;

      for (int i = 0; i < len; ++i)
      {
        Renderer render = _renderers[i];
        Material material = render.material;

        if (null == material || render.gameObject == _shadowGameObject)
        {
          continue;
        }

        if (material.shader.name != originalName)
        {
          continue;
        }

        if (material.shader.name == replaceName)
        {
          continue;
        }

        // A missing shader logs a warning and leaves that material unchanged.
        Shader shader = Shader.Find(replaceName);
        if (shader == null)
        {
          Console.Warning.WriteLine("has no shader {0} for replace xray shader", replaceName);
          continue;
        }

        material.shader = shader;
      }
    }

    /// <summary>
    /// Moves materials that use the without-XRay shader onto the XRay shader and carries over the
    /// listed properties.
    /// </summary>
    public void ReplaceShaderToWithOutXRay()
    {
      if (_renderers != null)
      {
        int len = _renderers.Length;
        for (int i = 0; i < len; ++i)
        {
          Renderer render = _renderers[i];
          Material material = render.material;

          if (null == material || render.gameObject == _shadowGameObject)
          {
            continue;
          }

          if (!material.shader.name.Equals(CharacterWithoutXRayShaderName))
          {
            continue;
          }

          Shader shader = Shader.Find(CharacterXRayShaderName);
          if (shader == null)
          {
            Console.Warning.WriteLine("has no shader {0} for replace xray shader", CharacterXRayShaderName);
            continue;
          }

          // These values are read before the shader changes and written back afterwards, so they
          // keep their settings across the swap.
          float orignialOutlineGap = material.GetFloat("_Outline");
          Texture originalBumpTex = material.GetTexture("_BumpMap");
          Texture orginalSpecularTex = material.GetTexture("_SpecularMap");
          Color originalSpecularLutColor = material.GetColor("_SpecularColor");
          Color originalColor = material.GetColor("_Color");
          Color originalOutLineColor = material.GetColor("_OutLineColor");
          float originalShininess = material.GetFloat("_Shininess");
          float originalSpecularColorRatio = material.GetFloat("_SpecularColorRatio");
          Color originalSkillColor = material.GetColor("_SkillColor");
          material.shader = shader;
          material.SetFloat("_Outline", orignialOutlineGap);
          material.SetTexture("_BumpMap", originalBumpTex);
          material.SetTexture("_SpecularMap", orginalSpecularTex);
          material.SetColor("_SpecularColor", originalSpecularLutColor);
          material.SetColor("_Color", originalColor);
          material.SetColor("_OutLineColor", originalOutLineColor);
          material.SetFloat("_Shininess", originalShininess);
          material.SetFloat("_SpecularColorRatio", originalSpecularColorRatio);
          material.SetColor("_SkillColor", originalSkillColor);
        }
      }
    }
  }
}
