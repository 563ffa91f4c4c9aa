/*
 * Walks a game object hierarchy depth first and records every transform by name, every renderer,
 * and the first Animation and Animator met in pre-order. Build clears the previous results and
 * must run before the Fetch methods. The bone table it returns is the builder's own instance,
 * which the next Build clears.
 */
using System.Collections.Generic;
using System.Linq;
using Unique.Collections;
using UnityEngine;

namespace Unique
{
  internal class ModelBuilder
  {
    private readonly SortedTable<string, Transform> _bones;
    /// <summary>
    /// Static scratch list shared by all builders; Build clears it before and after the walk and
    /// copies it into the per-builder array.
    /// </summary>
    private static readonly List<Renderer> _renderers;
    
    private Renderer[] _rendererArray;
    private Animation _animation;
    private Animator _animator;

    public ModelBuilder()
    {
      _bones = new SortedTable<string, Transform>();
    }

    static ModelBuilder()
    {
      _renderers = new List<Renderer>();
    }

    public bool Build(GameObject go)
    {
      if (null == go)
      {
        return false;
      }

      _bones.Clear();
      _renderers.Clear();
      _animation = null;
      _animator = null;

      _DFS_Build(go.transform);

      _rendererArray = _renderers.ToArray();
      _renderers.Clear();
      return true;
    }

    private void _DFS_Build(Transform root)
    {
      // Same-named transforms overwrite each other, so the last one visited wins; for example, two
      // children named Hand leave only the second.
      _bones[root.name] = root;

      Renderer renderer = root.GetComponent<Renderer>();
      if (null != renderer)
      {
        _renderers.Add(renderer);
      }

      // Only the first Animation found from the root downward is kept; the Animator below works
      // the same way.
      if (null == _animation)
      {
        _animation = root.GetComponent<Animation>();
      }

      if (null == _animator)
      {
        _animator = root.GetComponent(typeof(Animator)) as Animator;
      }

      int childCount = root.childCount;
      for (int i = 0; i < childCount; ++i)
      {
        Transform child = root.GetChild(i);
        _DFS_Build(child);
      }
    }

    public SortedTable<string, Transform> FetchBones()
    {
      return _bones;
    }

    public Renderer[] FetchRenderers()
    {
      return _rendererArray;
    }

    public Animation FetchAnimation()
    {
      return _animation;
    }

    public Animator FetchAnimator()
    {
      return _animator;
    }
  }
}
