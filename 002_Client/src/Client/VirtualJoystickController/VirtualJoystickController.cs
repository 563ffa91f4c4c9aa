/*
 * Geometry helpers for laying out on-screen controls. Constants holds a radius and button height
 * in centimetres plus three angles, and converts both lengths to UI units through UIUtility.CMToUI
 * with angleDatum. Range tests an open interval and blends float arrays across it. Utility
 * intersects lines stored as a*x + b*y + c = 0 and uses that to find triangle circumcenters.
 */
using System;
using UnityEngine;
using Client.UI.Controller;
using Client.UI.Window;
using Client;
using Unique.UIEngine;

namespace Client.VirtualJoystickController {
    [Serializable]
    public struct Constants {
        public float radius_cm;
        public float buttonHeight_cm;

        public float angleDatum;
        public float angleBC;
        public float angleXYZ;

        public float radius {
            get {
                return UIUtility.CMToUI (radius_cm, angleDatum);
            }
        }

        public float buttonHeight {
            get {
                return UIUtility.CMToUI (buttonHeight_cm, angleDatum);
            }
        }

        /// <summary>
        /// Needs at least five values, read in the order radius, height, angleDatum, angleBC,
        /// angleXYZ.
        /// </summary>
        public void Assign (float[] values) {
            radius_cm = values [0];
            buttonHeight_cm = values [1];
            angleDatum = values [2];
            angleBC = values [3];
            angleXYZ = values [4];
        }
    }

    /// <summary>
    /// Both ends are excluded, so a value exactly equal to min or max matches neither of two ranges
    /// that share that end.
    /// </summary>
    internal struct Range {
        public float min;
        public float max;

        public bool match (float value) {
            return min < value && value < max;
        }

        /// <summary>
        /// Scales each element by (value - min) / (max - min). For example, over 5..7.5 with value
        /// 6.25, src 2.344 and dst 5.15 give 3.747. The result has the shorter array's length, and
        /// src itself is returned if either array is empty.
        /// </summary>
        public float[] Lerp (float value, float[] src, float[] dst) {

            int length = Mathf.Min (src.Length, dst.Length);
            if (length <= 0) {
                return src;
            }

            float[] result = new float[length];

            for (int i = 0; i < length; i++) {

                result [i] = src [i];

                if (Mathf.Abs (dst [i] - src [i]) > Mathf.Epsilon) {
                    result [i] = src [i] + (value - min) / (max - min) * (dst [i] - src [i]);
                }

            }
            return result;
        }
    }

    internal static class Utility {
        /// <summary>
        /// Solves the pair by Cramer's rule; parallel lines return false and leave P unchanged.
        /// </summary>
        public static bool TwoBeeline (Line l1, Line l2, ref Vector2 P) {
            if (l1.a * l2.b == l1.b * l2.a) {
                return false;
            }

            P.x = (l1.c * l2.b - l1.b * l2.c) / (l1.b * l2.a - l1.a * l2.b);
            P.y = (l1.a * l2.c - l1.c * l2.a) / (l1.b * l2.a - l1.a * l2.b);
            return true;
        }

        /// <summary>
        /// Where the line through p1 along d1 crosses the line through p2 along d2.
        /// </summary>
        public static bool TwoBeeline (Vector2 p1, Vector2 d1, Vector2 p2, Vector2 d2, ref Vector2 P) {
            Line l1;
            l1.a = d1.y;
            l1.b = -d1.x;
            l1.c = d1.x * p1.y - d1.y * p1.x;
            Line l2;
            l2.a = d2.y;
            l2.b = -d2.x;
            l2.c = d2.x * p2.y - d2.y * p2.x;
            return TwoBeeline (l1, l2, ref P);
        }

        /// <summary>
        /// Each line is the perpendicular bisector of one side through P2; collinear points give
        /// parallel bisectors and return false.
        /// </summary>
        public static bool Circumcenter (Vector2 P1, Vector2 P2, Vector2 P3, ref Vector2 P) {
            Line l1;
            l1.a = P2.x - P1.x;
            l1.b = P2.y - P1.y;
            l1.c = (P1.y * P1.y - P2.y * P2.y + P1.x * P1.x - P2.x * P2.x) * 0.5f;

            Line l2;
            l2.a = P2.x - P3.x;
            l2.b = P2.y - P3.y;
            l2.c = (P3.y * P3.y - P2.y * P2.y + P3.x * P3.x - P2.x * P2.x) * 0.5f;

            return TwoBeeline (l1, l2, ref P);
        }
    }
}
