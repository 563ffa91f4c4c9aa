/*
 * Shared registry that creates models from a path or an existing object and keeps them in creation
 * order. It forwards each frame's Tick to them and destroys them on request.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
  public class ModelManager
  {
    private readonly List<Model> _models;
    public static readonly ModelManager Instance = new ModelManager();

    private ModelManager()
    {
      _models = new List<Model>();
    }

    public Model CreateModel(string path)
    {
      Model model = new Model();
      model.Load(path);
      _models.Add(model);
      return model;
    }

    public Model CreateModel(GameObject go)
    {
      Model model = new Model();
      model.Load(go);
      _models.Add(model);
      return model;
    }

    public void DestroyModel(Model model)
    {
      if (model != null)
      {
        // The model is destroyed before it is removed, so a model that is not in the list is still
        // destroyed.
        model.Destroy();
        _models.Remove(model);
      }
    }

    public void DestroyAllModel()
    {
      for (int i = 0; i < _models.Count; ++i)
      {
        _models[i].Destroy();
      }
      _models.Clear();
    }

    public void Tick(float deltaTime)
    {
      // The count is fixed when the loop starts, so models created during this tick wait until the
      // next one.
      for (int i = 0, size = _models.Count; i < size; ++i)
      {
        Model model = _models[i];
        model.Tick(deltaTime);
      }
    }
  }
}
