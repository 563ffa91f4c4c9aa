/*
 * Forwards Unity's lifecycle callbacks to a swappable implementation object, and does nothing for
 * each callback while none is set.
 */
using System.Collections;
using UnityEngine;

// StageEditorMain is a MonoBehaviour.
public class StageEditorMain : MonoBehaviour
{
    private IStageEditorMain _impl;
    public IEnumerator Start()
    {
        // Start waits one frame, then steps the implementation's Start routine once per frame; the
        // values that routine yields are discarded.
        yield return null;
        if (_impl != null)
        {
            IEnumerator routine = _impl.Start();
            while (routine.MoveNext())
                yield return null;
        }
    }

    void Update()
    {
        if (_impl != null)
            _impl.Update();
    }

    void OnGUI()
    {
        if (_impl != null)
            _impl.OnGUI();
    }

    void OnDrawGizmos()
    {
        if (_impl != null)
            _impl.OnDrawGizmos();
    }

    void OnEnable()
    {
        if (_impl != null)
            _impl.OnEnable();
    }

    void OnDisable()
    {
        if (_impl != null)
            _impl.OnDisable();
    }

    void OnApplicationQuit()
    {
        if (_impl != null)
            _impl.OnApplicationQuit();
    }

    /// <summary>
    /// The outgoing implementation gets OnApplicationQuit and the incoming one gets Awake. Start
    /// only runs once, so an implementation set after it has run never has its Start called.
    /// </summary>
    public void SetImpl(IStageEditorMain impl)
    {
        if (_impl != null)
            _impl.OnApplicationQuit();
        _impl = impl;
        if (_impl != null)
            _impl.Awake();
    }
}
