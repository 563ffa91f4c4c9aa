/*
 * Static helpers for the animation code. They classify unit and curve types, map between timeline
 * event classes and unit types, and convert a camera's vertical field of view between full-screen
 * and letterboxed framing. The conversions read the live screen size and ScreenRatio, which
 * prefers the ratio reported by the API and otherwise falls back to width over height.
 */
using UnityEngine;
using System;

namespace Anim
{
    public static class AnimUtil
    {
        public static bool IsEventUnit(this AnimUnitType unitType)
        {
            // True for the three unit types handled as events rather than as resources: UI, play
            // control and global control.
            return unitType == AnimUnitType.AnimUnitUI || unitType == AnimUnitType.AnimUnitPlayControl || unitType == AnimUnitType.AnimUnitGlobalControl;
        }

        public static AnimUnitType UnitTypeOfEvent(TimelineEventMetadata e)
        {
            // Matches the exact runtime type, so a subclass of any listed event class maps to
            // AnimUnitNone.
            Type type = e.GetType();
            if (type == typeof(TimelineHeroEvent))
            {
                return AnimUnitType.AnimUnitHero;
            }

            if (type == typeof(TimelineMonsterEvent))
            {
                return AnimUnitType.AnimUnitMonster;
            }

            if (type == typeof(TimelineNPCEvent))
            {
                return AnimUnitType.AnimUnitNPC;
            }

            if (type == typeof(TimelineCameraEvent))
            {
                return AnimUnitType.AnimUnitCamera;
            }

            if (type == typeof(TimelineUIEvent))
            {
                return AnimUnitType.AnimUnitUI;
            }

            if (type == typeof(TimelineStageEvent))
            {
                return AnimUnitType.AnimUnitStage;
            }

            if (type == typeof(TimelinePlayControlEvent))
            {
                return AnimUnitType.AnimUnitPlayControl;
            }

            if (type == typeof(TimelineGadgetEvent))
            {
                return AnimUnitType.AnimUnitGadget;
            }

            if (type == typeof(TimelineExternalResourceEvent))
            {
                return AnimUnitType.AnimUnitExternalResource;
            }

            if (type == typeof(TimelineGlobalControlEvent))
            {
                return AnimUnitType.AnimUnitGlobalControl;
            }

            return AnimUnitType.AnimUnitNone;
        }

        public static TimelineEventMetadata CreateDefaultEvent(float time, AnimUnitType type)
        {
            // Inverse of UnitTypeOfEvent: builds the event class for the type and stamps the time.
            // AnimUnitNone and any unlisted type give null.
            TimelineEventMetadata metadata = null;

            switch (type)
            {
                case AnimUnitType.AnimUnitHero:
                    metadata = new TimelineHeroEvent();
                    break;
                case AnimUnitType.AnimUnitMonster:
                    metadata = new TimelineMonsterEvent();
                    break;
                case AnimUnitType.AnimUnitNPC:
                    metadata = new TimelineNPCEvent();
                    break;
                case AnimUnitType.AnimUnitCamera:
                    metadata = new TimelineCameraEvent();
                    break;
                case AnimUnitType.AnimUnitUI:
                    metadata = new TimelineUIEvent();
                    break;
                case AnimUnitType.AnimUnitStage:
                    metadata = new TimelineStageEvent();
                    break;
                case AnimUnitType.AnimUnitPlayControl:
                    metadata = new TimelinePlayControlEvent();
                    break;
                case AnimUnitType.AnimUnitGadget:
                    metadata = new TimelineGadgetEvent();
                    break;
                case AnimUnitType.AnimUnitExternalResource:
                    metadata = new TimelineExternalResourceEvent();
                    break;
                case AnimUnitType.AnimUnitGlobalControl:
                    metadata = new TimelineGlobalControlEvent();
                    break;
            }

            if (metadata != null)
            {
                metadata.time = time;
            }

            return metadata;
        }

        public static float ScreenRatio
        {
            get
            {
                // A missing API, or a reported ratio of zero or less, falls back to the screen's
                // own aspect. Single.CompareTo sorts NaN below zero, so NaN falls back too.
                float ratio = AnimManager.Instance.API != null ? AnimManager.Instance.API.ScreenRatio : 0;
                return ratio.CompareTo(0) <= 0 ? ScreenSize.x / ScreenSize.y : ratio;
            }
        }

        public static float FovLetterBoxToFull(float fov, out float rectRatio)
        {
            // h / 2 / tan(0.5 * fov) = (w / 2) / r / tan(0.5 * fovOut)
            Vector2 screen = ScreenSize;
            // d is the distance at which (w/2)/r spans half the input fov, and the result is the
            // angle that the full half height h/2 spans at d. rectRatio is h*r/w. With r equal to
            // w/h, rectRatio is 1 and the fov comes back unchanged; on 1920x1080 with r = 2,
            // rectRatio = 1.125.
            float d = screen.x * 0.5f / (ScreenRatio * Mathf.Tan(Mathf.Deg2Rad * fov / 2));
            rectRatio = screen.y * ScreenRatio / screen.x;
            // Degrees are rounded to two decimals: the value times 100 is rounded to an int and
            // divided by 100, so 59.996 becomes 60.
            return Mathf.RoundToInt(Mathf.Atan(screen.y * 0.5f / d) * 2 * Mathf.Rad2Deg * 100f) / 100f;
        }

        public static float FovFullToLetterBox(float fov, Vector2 screenSize)
        {
            // (w / 2) / r / tan(0.5 * fov) / = h / 2 / tan(0.5 * fovOut)
            float d = screenSize.y * 0.5f / Mathf.Tan(Mathf.Deg2Rad * fov / 2);
            // Reverse direction for a given screen size: d is the distance at which the half
            // height spans half the input fov, and the result is the angle (w/2)/r spans at d.
            // Example: 1920x1080, fov 60 and r = 16/9 give d ≈ 935.3 and (w/2)/(r*d) ≈ 0.577, so
            // the result is 60 and a matching ratio leaves the fov unchanged.
            return Mathf.RoundToInt(Mathf.Atan(screenSize.x * 0.5f / (ScreenRatio * d)) * 2 * Mathf.Rad2Deg * 100f) / 100f;
        }

        public static int StatusKey(int eventType)
        {
            // Drops the low four bits: 53 (0x35) >> 4 gives 3, so event types 48 to 63 share key
            // 3.
            return eventType >> 4;
        }

        // 是否后期或摄像机效果类型
        public static bool IsCameraEffectCurve(CurveType curveType)
        {
            // True for every curve type outside the twelve listed here, so any other CurveType
            // counts as an effect.
            return curveType != CurveType.CurveCameraPostprocess &&
                   curveType != CurveType.CurveCamera &&
                   curveType != CurveType.CurvePosition &&
                   curveType != CurveType.CurveRotation &&
                   curveType != CurveType.CurveChildRotation &&
                   curveType != CurveType.CurveChildPosition &&
                   curveType != CurveType.CurveSpeed &&
                   curveType != CurveType.CurveCameraFov &&
                   curveType != CurveType.CurveEvent &&
                   curveType != CurveType.CurveScale &&
                   curveType != CurveType.CurveAlpha &&
                   curveType != CurveType.CurvePlaybackSpeed;
        }

        public static Vector2 ScreenSize
        {
            // Read from Screen on every access, not cached.
            get { return new Vector2(Screen.width, Screen.height); }
        }
    }
}
