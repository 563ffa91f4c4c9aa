/*
 * Contract for a path guider: show or hide it, mark indexed paths usable, enter or leave the
 * show-tick state, and tick.
 */
using UnityEngine;
using Unique;
using Unique.Web;
using Unique.PathGuide.FSM;

namespace Unique.PathGuide
{
    public interface IPathGuider
    {
        void CurMonsterClear();
        void MonsterRefresh();

        void SetPathUseable(int index, bool useable);

        void ShowGuider();
        void HideGuider();

        void EnterShowTickState();
        void ExitShowTickState();

        /// <summary>
        /// The guide point reaches the caller through the Vector3 callback, not as a return value.
        /// </summary>
        void NeedGuidePointAction(System.Action<Vector3> onAction);
        void PathGuiderTick(float deltaTime);
    }
}
