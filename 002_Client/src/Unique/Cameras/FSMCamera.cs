/*
 * Camera state machine types: the states, the events that drive them, and the direction of a zoom
 * between characters.
 */
using UnityEngine;
using Lua;

namespace Unique.Cameras
{
    public enum FSMStateType
    {
        Stay,
        Follow,
        SideScrolling,
        Zoom,
        Move,
    }

    public enum FSMEventType
    {
        /// <summary>
        /// Tick is -1, so it cannot collide with any state number.
        /// </summary>
        Tick = -1,
        Stay = FSMStateType.Stay,
        Follow = FSMStateType.Follow,
        SideScrolling = FSMStateType.SideScrolling,
        Zoom = FSMStateType.Zoom,
        /// <summary>
        /// ZoomDirection carries on from Zoom as 4, so Move is 6 here, while FSMStateType.Move is
        /// 4.
        /// </summary>
        ZoomDirection,
        ZoomExit,
        Move,
    }

    public enum ZoomTargetDirection
    {
        From,   //方向为：从他人角色开始
        To,     //方向为：到他人角色
    }
}
