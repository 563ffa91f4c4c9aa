/*
 * Lua-facing UI contracts: a controller loads, unloads and shows its window, and a window exposes
 * its GameObject and default level. ILuaController and ILuaWindow point at each other through
 * GetWindow and GetController. Window levels and UI event kinds are plain counted enums.
 */
using UnityEngine;
using System;
using Lua;
using Unique.Web;

namespace Unique.UIEngine
{
    public enum UIWindowLevel
    {
        BackGround0,
        BackGround1,
        DeskTop,
        Normal,
        Modal,
        Floating,
        /// <summary>
        /// Count is 6, the number of levels before it.
        /// </summary>
        Count,
    }

    [Wrappable]
    public interface ILuaControllerBase
    {
        void setVisible(bool visible);
        bool getVisible();
        void playGuideAnim(string param, bool active, int wrapMode);

        int GetDefaultControllerLevel();
        string GetWindowResource();
        /// <summary>
        /// onCreated defaults to null, so callers may load without a callback.
        /// </summary>
        IWebNode LoadUI(Action onCreated = null);
        void UnloadUI();

        void SetAutoUnload(bool value);

        void freezeGridScroll(bool freeze);
    }

    [Wrappable]
    public interface ILuaWindowBase
    {
        event Action<bool> beforeVisibleChanged;
        GameObject GetGameObject();
        int GetDefaultWindowLevel();
    }

    [Wrappable]
    public interface ILuaController : ILuaControllerBase
    {
        /// <summary>
        /// ILuaController does not extend ILuaWindowBase, so this event is its own and not the
        /// window's.
        /// </summary>
        event Action<bool> beforeVisibleChanged;
        event Action<ILuaWindow> onWindowLoaded;
        ILuaWindow GetWindow();
    }

    [Wrappable]
    public interface ILuaWindow : ILuaWindowBase
    {
        ILuaController GetController();
    }

    public enum UIEventType
    {
        onClick,
        onDoubleClick,
        onDrag,
        onDrop,
        onHover,
        onKey,
        onPress,
        onScroll,
        onSelect,
        onSubmit,
        /// <summary>
        /// Max is 10, the number of event kinds before it.
        /// </summary>
        Max
    }
}
