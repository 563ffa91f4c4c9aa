/*
 * Base class for UI window components. Initialise caches the window's transform, game object and
 * optional MBUIManifest, adds the object's layer to the window's layer mask, and then runs the
 * subclass hook _InitialiseImpl. Controls are found by resource ID through the manifest when there
 * is one, and otherwise by a deep name search under the window's transform. The _Register helpers
 * look up a control, attach a handler to its UIEventListener and record each attachment, so
 * Dispose can detach every recorded handler before it calls _DisposeImpl. Setting Visible raises
 * beforeVisibleChanged, switches the game object on or off, and then calls the show or hide hook.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;

namespace Unique.UIEngine
{
public abstract class UIWindowBase : MonoBehaviour, IDisposable, ILuaWindowBase
{
    #region Fields
                
    /// <summary>
    /// Set from outside through InstanceName; nothing else in this class reads it.
    /// </summary>
    protected string _instanceName;
	/// <summary>
	/// Set in Initialise if the component exists. While it is non-null, string lookups go through
	/// it instead of searching the hierarchy.
	/// </summary>
	protected MBUIManifest _uiManifest;
	/// <summary>
	/// Cached in Initialise and null before that call; the fallback lookups depend on it.
	/// </summary>
	protected Transform _transform;
	protected GameObject _gameObject;
	/// <summary>
	/// A readonly reference whose contents grow in Initialise with the game object's layer; Layer
	/// exposes it.
	/// </summary>
	protected readonly UILayerMask _layer = new UILayerMask();
    

    #endregion Fields


    #region Constructors


    protected UIWindowBase()
	{}
    #endregion Constructors   

    #region Events
    /// <summary>
    /// Raised by the Visible setter with the new value before the active state changes, so
    /// listeners still see the old state.
    /// </summary>
    public event Action<bool> beforeVisibleChanged;
    #endregion Events



    #region Methods

    #region New Register Function

    /// <summary>
    /// One recorded subscription: the listener, the handler and the event it was added to, kept so
    /// that the same triple can be removed later.
    /// </summary>
    struct RegisterInfo
    {
        public UIEventListener listener;
        public Delegate handler;
        public UIEventType type;
    }

    /// <summary>
    /// Created lazily on the first successful registration. Dispose clears it but keeps the list.
    /// </summary>
    private List<RegisterInfo> _registerInfos;

    /// <summary>
    /// 绑定按钮和响应函数，通过资源Id
    /// </summary>
    /// <returns>返回绑定的控件</returns>
    protected UIButton _RegisterButtonClick(string name, UIEventListener.VoidDelegate handler)
    {
        return _RegisterControlEvent<UIButton>(UIEventType.onClick, name, handler);
    }
    protected void _RegisterButtonClick(GameObject go, UIEventListener.VoidDelegate handler)
    {
        _RegisterControlEvent(UIEventType.onClick, go, handler);
    }
    protected UIButton _RegisterButtonClick(string name, Transform parent, UIEventListener.VoidDelegate handler)
    {
        return _RegisterControlEvent<UIButton>(UIEventType.onClick, name, handler, parent);
    }

    /// <summary>
    /// The typed overloads fix the delegate kind at compile time. All of them go into the
    /// Delegate-based helper, where the event type chooses which listener event gets the handler.
    /// </summary>
    protected T _RegisterControlEvent<T>(UIEventType type, string name, UIEventListener.BoolDelegate handler, Transform parent = null) where T : Component
    {
        return _RegisterControlEventHelper<T>(name, type, handler, parent);
    }

    protected T _RegisterControlEvent<T>(UIEventType type, string name, UIEventListener.FloatDelegate handler, Transform parent = null) where T : Component
    {
        return _RegisterControlEventHelper<T>(name, type, handler, parent);
    }

    protected T _RegisterControlEvent<T>(UIEventType type, string name, UIEventListener.KeyCodeDelegate handler, Transform parent = null) where T : Component
    {
        return _RegisterControlEventHelper<T>(name, type, handler, parent);
    }

    protected T _RegisterControlEvent<T>(UIEventType type, string name, UIEventListener.VectorDelegate handler, Transform parent = null) where T : Component
    {
        return _RegisterControlEventHelper<T>(name, type, handler, parent);
    }

    protected T _RegisterControlEvent<T>(UIEventType type, string name, UIEventListener.VoidDelegate handler, Transform parent = null) where T : Component
    {
        return _RegisterControlEventHelper<T>(name, type, handler, parent);
    }



    
    /// <summary>
    /// Returns null when no control matches the name. When handler is null it returns the control
    /// without subscribing, so passing null works as a plain lookup.
    /// </summary>
    private T _RegisterControlEventHelper<T>(string name, UIEventType type, Delegate handler, Transform parent = null) where T : Component
    {
        T item = _GetControlByResourceID<T>(name, parent);
        if (null == item)
        {
            return null;
        }

        if (handler == null)
        {
            return item;
        }

        // Handlers added by several calls on the same object stack on that object's single
        // listener.
        UIEventListener listener = UIEventListener.Get(item.gameObject);
        _RegisterControlEventHelper(listener, type, handler);


        if (_registerInfos == null)
            _registerInfos = new List<RegisterInfo>();
        // Recorded only after subscribing, so the release removes exactly what was added.
        // Registering the same handler twice records two entries, and both are removed.
        _registerInfos.Add(new RegisterInfo() { listener = listener, handler = handler, type = type });

        return item;
    }

    protected void _RegisterControlEvent(UIEventType type, GameObject go, UIEventListener.BoolDelegate handler, Transform parent = null)
    {
        _RegisterControlEventHelper(go, type, handler, parent);
    }

    protected void _RegisterControlEvent(UIEventType type, GameObject go, UIEventListener.FloatDelegate handler, Transform parent = null)
    {
        _RegisterControlEventHelper(go, type, handler, parent);
    }

    protected void _RegisterControlEvent(UIEventType type, GameObject go, UIEventListener.KeyCodeDelegate handler, Transform parent = null)
    {
        _RegisterControlEventHelper(go, type, handler, parent);
    }

    protected void _RegisterControlEvent(UIEventType type, GameObject go, UIEventListener.VectorDelegate handler, Transform parent = null)
    {
        _RegisterControlEventHelper(go, type, handler, parent);
    }

    protected void _RegisterControlEvent(UIEventType type, GameObject go, UIEventListener.VoidDelegate handler, Transform parent = null)
    {
        _RegisterControlEventHelper(go, type, handler, parent);
    }

    /// <summary>
    /// Works like the name-based helper but takes the object directly and returns nothing. A null
    /// object or a null handler makes it do nothing.
    /// </summary>
    private void _RegisterControlEventHelper(GameObject go, UIEventType type, Delegate handler, Transform parent = null)
    {
        if (null == go)
        {
            return;
        }

        if (handler == null)
        {
            return;
        }

        UIEventListener listener = UIEventListener.Get(go);
        _RegisterControlEventHelper(listener, type, handler);

        if (_registerInfos == null)
            _registerInfos = new List<RegisterInfo>();
        _registerInfos.Add(new RegisterInfo() { listener = listener, handler = handler, type = type });
    }


    /// <summary>
    /// This and the unregister wrapper only fix the subscribe flag, so registration and release go
    /// through one switch and stay symmetric.
    /// </summary>
    private void _RegisterControlEventHelper(UIEventListener listener, UIEventType type, Delegate handler)
    {
        _RegisterControlEventHelper(listener, type, handler, true);
    }

    private void _UnregisterControlEventHelper(UIEventListener listener, UIEventType type, Delegate handler)
    {
        _RegisterControlEventHelper(listener, type, handler, false);
    }

    /// <summary>
    /// Because of the as cast, a handler whose delegate type doesn't match the chosen event becomes
    /// null, and adding or removing null leaves the event unchanged. Event types with no case are
    /// ignored.
    /// </summary>
    private void _RegisterControlEventHelper(UIEventListener listener, UIEventType type, Delegate handler, bool subscribe)
    {
        switch (type)
        {
            case UIEventType.onClick:
                if (subscribe) listener.onClick += handler as UIEventListener.VoidDelegate;
                else listener.onClick -= handler as UIEventListener.VoidDelegate;
                break;
            case UIEventType.onDoubleClick:
                if (subscribe) listener.onDoubleClick += handler as UIEventListener.VoidDelegate;
                else listener.onDoubleClick -= handler as UIEventListener.VoidDelegate;
                break;
            case UIEventType.onDrag:
                if (subscribe) listener.onDrag += handler as UIEventListener.VectorDelegate;
                else listener.onDrag -= handler as UIEventListener.VectorDelegate;
                break;
            // onDrop takes an ObjectDelegate. Only the multi-control overloads accept that type;
            // the single-control overloads have no ObjectDelegate variant.
            case UIEventType.onDrop:
                if (subscribe) listener.onDrop += handler as UIEventListener.ObjectDelegate;
                else listener.onDrop -= handler as UIEventListener.ObjectDelegate;
                break;
            case UIEventType.onHover:
                if (subscribe) listener.onHover += handler as UIEventListener.BoolDelegate;
                else listener.onHover -= handler as UIEventListener.BoolDelegate;
                break;
            case UIEventType.onKey:
                if (subscribe) listener.onKey += handler as UIEventListener.KeyCodeDelegate;
                else listener.onKey -= handler as UIEventListener.KeyCodeDelegate;
                break;
            case UIEventType.onPress:
                if (subscribe) listener.onPress += handler as UIEventListener.BoolDelegate;
                else listener.onPress -= handler as UIEventListener.BoolDelegate;
                break;
            case UIEventType.onScroll:
                if (subscribe) listener.onScroll += handler as UIEventListener.FloatDelegate;
                else listener.onScroll -= handler as UIEventListener.FloatDelegate;
                break;
            case UIEventType.onSelect:
                if (subscribe) listener.onSelect += handler as UIEventListener.BoolDelegate;
                else listener.onSelect -= handler as UIEventListener.BoolDelegate;
                break;
            case UIEventType.onSubmit:
                if (subscribe) listener.onSubmit += handler as UIEventListener.VoidDelegate;
                else listener.onSubmit -= handler as UIEventListener.VoidDelegate;
                break;
        }
    }

    /// <summary>
    /// Removes each recorded handler from its listener using the stored event type, then empties
    /// the list, so a second Dispose has nothing left to remove.
    /// </summary>
    private void _ReleaseRegisterInfos()
    {
        if (_registerInfos != null)
        {
            var count = _registerInfos.Count;
            for (int i = 0; i < count; i++)
            {
                var info = _registerInfos[i];
                var listener = info.listener;
                // A listener whose object has been destroyed compares equal to null under Unity's
                // equality and is skipped.
                if (null != listener)
                {
                    _UnregisterControlEventHelper(listener, info.type, info.handler);
                }
            }
            _registerInfos.Clear();
        }
    }

    /// <summary>
    /// These overloads register the same handler on the controls named prefix1 through prefixN.
    /// </summary>
    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.BoolDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }

    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.FloatDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }

    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.KeyCodeDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }

    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.ObjectDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }

    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.VectorDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }

    protected GameObject[] _RegisterMultiControlEvent<T>(UIEventType type, String prefix, int count, UIEventListener.VoidDelegate handler) where T : Component
    {
        return _RegisterMultiControlEvent<T>(prefix, count, type, handler);
    }


    /// <summary>
    /// A linear search by reference that returns -1 when go is absent. Names are 1-based and
    /// indices are 0-based, so index 0 holds prefix+"1".
    /// </summary>
    protected int _GetControlIndex(GameObject go, GameObject[] multiControlList)
    {
        for (int i = 0; i < multiControlList.Length; i++)
        {
            if (go == multiControlList[i])
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// For example, prefix "Item" with count 3 registers Item1, Item2 and Item3 into slots 0, 1 and
    /// 2. A missing control leaves its slot null, and count 0 gives an empty array. No parent is
    /// passed, so each lookup covers the whole window.
    /// </summary>
    private GameObject[] _RegisterMultiControlEvent<T>(String prefix, int count, UIEventType type, Delegate handler) where T : Component
    {
        GameObject[] buttonList = new GameObject[count];
        for (int i = 0; i < count; ++i)
        {
            var _resourceID = prefix + (i + 1);
            T _item = _RegisterControlEventHelper<T>(_resourceID, type, handler);
            if (null != _item)
            {
                buttonList[i] = _item.gameObject;
            }
            else
            {
                buttonList[i] = null;
            }
        }

        return buttonList;
    }


    /// <summary>
    /// Uses the same 1-based naming as the registration helper but attaches no handlers; slots for
    /// missing controls stay null.
    /// </summary>
    protected T[] _GetMultiControls<T>(String prefix, int count) where T : Component
    {
        T[] buttonList = new T[count];
        for (int i = 0; i < count; ++i)
        {
            var _resourceID = prefix + (i + 1);
            T _item = _GetControlByResourceID<T>(_resourceID);
            if (null != _item)
            {
                buttonList[i] = _item;
            }
            else
            {
                buttonList[i] = null;
            }
        }
        return buttonList;
    }

    /// <summary>
    /// The GameObject version of the method above. It finds each control through its Transform, so
    /// any named node in the window qualifies.
    /// </summary>
    protected GameObject[] _GetMultiControls(String prefix, int count)
    {
        GameObject[] buttonList = new GameObject[count];
        for (int i = 0; i < count; ++i)
        {
            String _resourceID = prefix + (i + 1);
            Transform _item = _GetControlByResourceID<Transform>(_resourceID);
            if (null != _item)
            {
                buttonList[i] = _item.gameObject;
            }
            else
            {
                buttonList[i] = null;
            }
        }

        return buttonList;
    }
    #endregion


    /// <summary>
    /// Must run before any control lookup or registration, because the lookups depend on the
    /// _uiManifest and _transform set here. An override must call this base method to get the
    /// caching and the _InitialiseImpl call.
    /// </summary>
    public virtual void Initialise()
	{
		_transform = transform;
		_gameObject = gameObject;
		_uiManifest = this.GetComponentEx(typeof(MBUIManifest)) as MBUIManifest;
		if (_uiManifest)
			_uiManifest.manifest.root = _gameObject;

		// The object's Unity layer number is cast straight to UILayer, so the enum values are
		// taken to be layer numbers.
		_layer.AddMask((UILayer)gameObject.layer);

		// Only _InitialiseImpl is guarded. Its exception and stack trace are written to
		// Console.Error and swallowed, so Initialise returns normally and the caching done above
		// stays in place.
		try 
        {
			_InitialiseImpl();
        }
        catch(Exception e)
        {
            Console.Error.WriteLine("Exception occurred in UIWindow.Initialise: {0}\n{1}", new object[] { e, e.StackTrace });
        }
	}

	/// <summary>
	/// Handlers are detached before _DisposeImpl runs, so subclass teardown no longer receives
	/// events from the registered controls.
	/// </summary>
	public void Dispose()
	{
        _ReleaseRegisterInfos();
		_DisposeImpl();
	}
		
	/// <summary>
	/// The show and hide hooks are called only from the Visible setter.
	/// </summary>
	void _OnShow()
	{
		_OnShowImpl();
	}

	void _OnHide()
	{
		_OnHideImpl();
	}

	/// <summary>
	/// Forwards to UIUtility.SetParent, which reparents child and adds its widgets to any UIPanel
	/// found on parent.
	/// </summary>
	public static void SetParent(Transform child, Transform parent)
	{
		UIUtility.SetParent(child,parent);
	}

	public GameObject GetGameObject()
	{
		return _gameObject;
	}
		
	public virtual int GetDefaultWindowLevel()
	{
		return 3;
	}


	#region Controls Helper Function

	/// <summary>
	/// Leaves ret untouched when nothing is found, so the caller's earlier value survives a miss.
	/// </summary>
	protected bool _GetControlByResourceID<T>(String ResourceID, ref T ret) where T : Component
	{
		T _ret = _GetControlByResourceID<T> (ResourceID);
		if (_ret == null) {
			return false;
		} else {
			ret = _ret;
			return true;
		}
	}

	/// <summary>
	/// The central lookup. With a manifest it searches the manifest by ID; without one it
	/// deep-searches under the cached window transform.
	/// </summary>
	protected T _GetControlByResourceID<T>(String ResourceID) where T : Component
	{
		if (_uiManifest != null) {
			return _uiManifest.GetByResourceID<T> (ResourceID, true);
		} else {
			return _GetControlByResourceID<T> (ResourceID, _transform);
		}
	}

	/// <summary>
	/// Finds the node named ResourceID anywhere below root and returns its T component, or null if
	/// either the node or the component is missing. A null root falls back to the window-wide
	/// lookup instead of failing.
	/// </summary>
	protected T _GetControlByResourceID<T>(String ResourceID, Transform root) where T : Component
	{
        if (root)
        {
            var tf = root.DeepFindEx(ResourceID);
            if (tf)
            {
                return tf.GetComponentEx(typeof(T)) as T;
            }
        }
        else
        {
            return _GetControlByResourceID<T>(ResourceID);
        }
        return null;
	}

	/// <summary>
	/// Unlike the Transform overload, a null root returns null here. The window's own object reuses
	/// the cached _transform.
	/// </summary>
	protected T _GetControlByResourceID<T>(String ResourceID, GameObject root) where T : Component
	{
        if (root)
        {
            if (root == _gameObject)
            {
                return _GetControlByResourceID<T>(ResourceID, _transform);
            }
            else
            {
                return _GetControlByResourceID<T>(ResourceID, root.transform);
            }
        }

        return null;
	}


	/// <summary>
	/// A null component returns null; otherwise the search runs under the component's transform.
	/// </summary>
	protected T _GetControlByResourceID<T>(String ResourceID, Component root) where T : Component
	{
        if (root)
        {
            if (root == _gameObject)
            {
                return _GetControlByResourceID<T>(ResourceID, _transform);
            }
            else
            {
                return _GetControlByResourceID<T>(ResourceID, root.transform);
            }
        }
        return null;
	}

	/// <summary>A numeric resource id (ResId, GUIWidgetID) names its control by its number.</summary>
	protected T _GetControlByResourceID<T>(int ResourceID) where T : Component
	{
		return _GetControlByResourceID<T> (ResourceID.ToString());
	}

	/// <summary>
	/// The number becomes its decimal text, so 12 becomes "12", and that name is looked up under
	/// root.
	/// </summary>
	protected T _GetControlByResourceID<T>(int ResourceID, Component root) where T : Component
	{
		return _GetControlByResourceID<T> (ResourceID.ToString(), root);
	}

	/// <summary>
	/// A two-step search: first the container named rootResourceID, then ResourceID within it. If
	/// the container isn't found, root is null and the search falls back to the whole window.
	/// </summary>
	protected T _GetControlByResourceID<T>(String ResourceID, String rootResourceID) where T : Component
	{
		Transform root = _GetControlByResourceID<Transform> (rootResourceID);
		return _GetControlByResourceID<T> (ResourceID, root);
	}

	#endregion

    // 实际初始化函数，初始化占用内存
	protected virtual void _InitialiseImpl()
	{}

	/// <summary>
	/// The teardown hook, which Dispose calls after all registered handlers are removed.
	/// </summary>
	protected virtual void _DisposeImpl()
	{}

	protected virtual void _OnShowImpl()
	{}

	protected virtual void _OnHideImpl()
	{}
	#endregion Methods

    #region ILuaWindowBase
    /// <summary>
    /// Reads activeSelf, so a window under an inactive parent still reports true when its own flag
    /// is set.
    /// </summary>
    public bool Visible
    {
        get
        {
            return gameObject.activeSelf;
        }

        set
        {
            // Every step runs even when the value doesn't change, so the event and the show or
            // hide hook fire on each assignment.
            if (beforeVisibleChanged != null)
            {
                beforeVisibleChanged(value);
            }
            gameObject.SetActive(value);
            // The show hook runs after activation and the hide hook after deactivation.
            if (value)
                _OnShow();
            else
                _OnHide();
        }
    }

    public string InstanceName
    {
        get
        {
            return _instanceName;
        }

        set
        {
            _instanceName = value;
        }
    }

    public UILayerMask Layer
    {
        get
        {
            return _layer;
        }
    }

    /// <summary>
    /// Returns null by default; a subclass overrides it to supply a layout type.
    /// </summary>
    public virtual Type LayoutType
    {
        get
        {
            return null;
        }
    }
    #endregion ILuaWindowBase
}
}
