/*
 * Keeps a name-sorted registry of openers that show or hide UI through a typed controller, a plain
 * delegate or Lua script functions. Subclasses register openers with AddUIOpener; OpenUIByName
 * looks one up and calls its Open, and typed openers route back through OpenUIByType on the
 * singleton manager. The controller methods load a controller on first use and otherwise set its
 * visibility, while the string overloads forward to functions in the Lua table named LuaScript.
 */
using Client.UI;
using LuaInterface;
using Lua;
using System;
using System.Collections.Generic;
using Unique;
using Unique.Collections;
using Unique.UIEngine;
using Unique.Web;

public class ClientUIControllerManager : UIControllerManager
{
    /// <summary>
    /// Keyed by UI name and ordered by UINameComparer, which also sets the order of sortedUINames.
    /// </summary>
    private readonly SortedTable<string, IUIOpener> _uiOpeners;

    public ClientUIControllerManager()
    {
        this._uiOpeners = new SortedTable<string, IUIOpener>(new UINameComparer());
    }

    /// <summary>
    /// A duplicate name is logged and the first registration is kept.
    /// </summary>
    protected void AddUIOpener<UIControllerT>(string uiName) where UIControllerT: UIControllerBase, IVisible, new()
    {
        if (this._uiOpeners.ContainsKey(uiName))
        {
            Console.Error.WriteLine("Duplicated ui opener:" + uiName);
        }
        else
        {
            this._uiOpeners.Add(uiName, new UIOpener<UIControllerT>());
        }
    }

    protected void AddUIOpener(string uiName, Func<bool, bool> action)
    {
        if (this._uiOpeners.ContainsKey(uiName))
        {
            Console.Error.WriteLine("Duplicated ui opener:" + uiName);
        }
        else
        {
            this._uiOpeners.Add(uiName, new UIOpener2(action));
        }
    }

    /// <summary>
    /// Unlike the other overloads this one adds without checking for an existing name.
    /// </summary>
    protected void AddUIOpener(string name, string path, string function)
    {
        this._uiOpeners.Add(name, new UIOpener3(name, path, function));
    }

    /// <summary>
    /// Logs and returns null when the name was never registered.
    /// </summary>
    private IUIOpener _GetUIOpener(string uiName)
    {
        IUIOpener opener = null;
        if (!this._uiOpeners.TryGetValue(uiName, out opener))
        {
            Console.Error.WriteLine("Can't get ui opener:" + uiName + ", please add it first.");
        }
        return opener;
    }

    /// <summary>
    /// Builds a new list on each call, so callers can change it without touching the registry.
    /// </summary>
    public List<string> sortedUINames
    {
        get
        {
            return new List<string>(this._uiOpeners.Keys);
        }
    }

    /// <summary>
    /// Returns false only when the manager has no controller of this type. An uninitialised
    /// controller is loaded with onOpen passed on, except on a close request, which returns true
    /// without loading. An initialised one runs onOpen first and then takes open as its visibility.
    /// </summary>
    public bool OpenUIByType<UIControllerT>(bool open, Action<UIControllerT> onOpen = null) where UIControllerT: UIControllerBase, IVisible, new()
    {
        UIControllerBase controller = base.GetController<UIControllerT>();
        if (controller == null)
        {
            return false;
        }
        if (!controller.Inited)
        {
            if (!open)
            {
                return true;
            }
            base.LoadUI<UIControllerT>(onOpen);
        }
        else
        {
            if (onOpen != null)
            {
                onOpen(controller as UIControllerT);
            }
            (controller as IVisible).Visible = open;
        }
        return true;
    }

    public bool OpenUIByName(string uiName, bool open)
    {
        if (string.IsNullOrEmpty(uiName))
        {
            Console.Error.WriteLine("Invalid UIConotroller name.");
            return false;
        }
        // Names starting with '?' may be closed but not opened.
        if ((uiName[0] == '?') && open)
        {
            Console.Error.WriteLine(string.Format("Invalid UIConotroller\"{0}\".", uiName));
            return false;
        }
        IUIOpener opener = this._GetUIOpener(uiName);
        if (opener != null)
        {
            opener.Open(open);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Calls LoadOrShowController in the LuaScript table with the path, visibility and preloader
    /// when both exist; the method returns null in every case.
    /// </summary>
    public IWebNode LoadOrShowController(string modulePath, bool visible, WebNodePreloader preloader)
    {
        LuaTable table = LuaManager.Instance.GetLuaTable("LuaScript");
        LuaFunction function = ((table == null) ? null : (table["LoadOrShowController"] as LuaFunction));
        object result = (function == null) ? null : function.CallFunc(new object[] { modulePath, visible, preloader }).GetObject();
        return null;
    }

    /// <summary>
    /// Does nothing when the Lua table or function is missing.
    /// </summary>
    public void DestroyController(string modulePath)
    {
        LuaTable table = LuaManager.Instance.GetLuaTable("LuaScript");
        if (table != null)
        {
            LuaFunction function = table.GetFunction("DestroyController");
            if (function != null)
            {
                function.CallAction(modulePath);
            }
        }
    }

    /// <summary>
    /// On first use the controller is loaded and its node either shown behind UIMask or queued on
    /// the preloader; whenever a controller exists its visibility is then set. Returns null when
    /// the manager has none of this type.
    /// </summary>
    public UIControllerT LoadOrShowController<UIControllerT>(bool visible, Action onCreate = null, WebNodePreloader preloader = null) where UIControllerT: UIControllerBase, new()
    {
        UIControllerT controller = base.GetController<UIControllerT>();
        if (controller != null)
        {
            if (!controller.Inited)
            {
                IWebNode node = controller.LoadUI(onCreate);
                if (preloader == null)
                {
                    UIMask.Show(node);
                }
                else
                {
                    preloader.Add(node, null);
                }
            }
            controller.Visible = visible;
        }
        return controller;
    }

    private interface IUIOpener
    {
        bool Open(bool open);
    }

    /// <summary>
    /// The callback handed to OpenUIByType sets the requested visibility on the controller it
    /// receives.
    /// </summary>
    private class UIOpener<UIControllerT> : ClientUIControllerManager.IUIOpener where UIControllerT: UIControllerBase, IVisible, new()
    {
        public bool Open(bool open)
        {
            return (Unique.UIEngine.UIControllerManager.Instance as ClientUIControllerManager).OpenUIByType<UIControllerT>(open, delegate (UIControllerT tmp) {
                tmp.Visible = open;
            });
        }
    }

    /// <summary>
    /// Wraps a registered function whose result is returned unchanged.
    /// </summary>
    private class UIOpener2 : ClientUIControllerManager.IUIOpener
    {
        private Func<bool, bool> _function;

        public UIOpener2(Func<bool, bool> function)
        {
            this._function = function;
        }

        public bool Open(bool open)
        {
            return this._function(open);
        }
    }

    /// <summary>
    /// Holds a registered name, a Lua controller path and the name of an open function.
    /// </summary>
    private class UIOpener3 : ClientUIControllerManager.IUIOpener
    {
        private string function;
        private string name;
        private string path;

        public UIOpener3(string name, string path, string function)
        {
            this.name = name;
            this.path = path;
            this.function = function;
        }

        /// <summary>
        /// A close call goes to the Lua controller at path. An open call fetches the script object
        /// for this opener's name and invokes the named function with that table as its
        /// argument. Returns true even when the function is missing.
        /// </summary>
        public bool Open(bool open)
        {
            // Fails only when both path and function are empty; a single empty value is not
            // checked here.
            if (string.IsNullOrEmpty(this.path) && string.IsNullOrEmpty(this.function))
            {
                Console.Error.WriteLine("open ui failed.{0}{1}", new object[] { !open ? "close" : "show", this.name });
                return false;
            }
            // Closing hides the controller at path through the string LoadOrShowController
            // overload.
            if (!open)
            {
                (Unique.UIEngine.UIControllerManager.Instance as ClientUIControllerManager).LoadOrShowController(this.path, false, null);
            }
            else
            {
                // GetOpenUIObj maps the registered name to a script table; its field named by
                // function is then called with the table itself as the argument.
                LuaFunction function = LuaManager.Instance.GetLuaFunction("GetOpenUIObj");
                LuaTable table = function.CallFunc(new object[] { this.name }).GetObject() as LuaTable;
                LuaFunction openFunc = (table == null) ? null : (table[this.function] as LuaFunction);
                if (openFunc != null)
                {
                    openFunc.CallAction(table);
                }
                else
                {
                    Console.Error.WriteLine("open ui failed.{0}: {1} function is null.", new object[] { this.name, this.function });
                }
            }
            return true;
        }
    }

    /// <summary>
    /// string.CompareTo is culture-sensitive, so the registry order follows the current culture.
    /// </summary>
    private class UINameComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return x.CompareTo(y);
        }
    }
}
