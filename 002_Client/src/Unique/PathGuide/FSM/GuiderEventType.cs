/*
 * Event kinds the path guider's state machine handles, numbered 0 to 4.
 */
using UnityEngine;
using Lua;
using Unique.FSM;

namespace Unique.PathGuide.FSM
{
    internal enum GuiderEventType
    {
        ChangeCurGuidePoint,
        ShowGuider,
        HideGuider,
        DisableGuider,
        ChangedPathUseable
    }
}
