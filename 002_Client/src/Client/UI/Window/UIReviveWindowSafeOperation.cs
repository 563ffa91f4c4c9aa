/*
 * Null-guarded extension wrappers over UIReviveWindow: each Ex method forwards its argument to the
 * matching window method and does nothing when the window is null. UIReviveController updates the
 * window only through these, so its calls become no-ops when no window is loaded.
 */
using Client.UI.Controller;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Window
{
    #region Event Operation

    public static class UIReviveWindowSafeOperation
    {
        #region UI

        public static void SetStyleEx(this UIReviveWindow window, UIReviveWindow.Style style)
        {
            if (null != window)
            {
                window.SetStyle(style);
            }
        }

        public static void SetReviveButtonEnableEx(this UIReviveWindow window, bool value)
        {
            if (null != window)
            {
                window.SetReviveButtonEnable(value);
            }
        }

        /// <summary>
        /// UIReviveController passes the countdown timer's Remain value here on every tick.
        /// </summary>
        public static void SetCountdownEx(this UIReviveWindow window, float precent)
        {
            if (null != window)
            {
                window.SetCountdown(precent);
            }
        }

        public static void SetRemainReviveCountEx(this UIReviveWindow window, int count)
        {
            if (null != window)
            {
                window.SetRemainReviveCount(count);
            }
        }

        public static void SetCostCountEx(this UIReviveWindow window, int count)
        {
            if (null != window)
            {
                window.SetCostCount(count);
            }
        }

        /// <summary>
        /// Takes a long; UIReviveController passes either the revive item total or the diamond
        /// balance.
        /// </summary>
        public static void SetTotalCountEx(this UIReviveWindow window, long count)
        {
            if (null != window)
            {
                window.SetTotalCount(count);
            }
        }

        #endregion
    }

    #endregion
}
