using System;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Window {
    /// <summary>
    /// Adjusts skill buttons (buttons in combat views) position, rotation and size based on device screen size characteristics.
    /// </summary>
    [Serializable]
    public class SkillButtonAdjuster {
        /// <summary>
        /// Constants during adjustment (unit: cm).
        /// </summary>
        [Serializable]
        public struct Constants {
            public float radius_cm;
            public float buttonHeight_cm;

            /// <summary>
            /// Angles are in degrees; the first one is also passed to the cm-to-UI conversion, and
            /// angle1 and angle2 set the tilt of the left and of the middle and right buttons.
            /// </summary>
            public float angle;
            public float angle1;
            public float angle2;

            /// <summary>
            /// Gets the radius in device resolution (unit: UI).
            /// </summary>
            /// <value>The radius.</value>
            public float radius {
                get {
                    return UIUtility.CMToUI (radius_cm, angle);
                }
            }

            /// <summary>
            /// Gets the button height in device resolution (unit: UI).
            /// </summary>
            /// <value>The height of the button.</value>
            public float buttonHeight {
                get {
                    return UIUtility.CMToUI (buttonHeight_cm, angle);
                }
            }

            /// <summary>
            /// Assign specified values.
            /// </summary>
            /// <param name="values">Values.</param>
            public void Assign (float[] values) {
                // Values must hold at least five entries in this order: radius, button height,
                // angle, angle1, angle2.
                radius_cm = values [0];
                buttonHeight_cm = values [1];
                angle = values [2];
                angle1 = values [3];
                angle2 = values [4];
            }
        }

        private Vector3 _attack_localPosition;

        private UIButton _attack;

        private UIButton _skill_left;
        private UIButton _skill_middle;
        private UIButton _skill_right;

        public Constants constants;

        private Vector2 _clickAreaCenter;
        private float _clickAreaRadiusSqr;

        /// <summary>
        /// Constatns on phone, unit:cm.
        /// </summary>
        public static float[] constants_phone = { 2.344f, 0.711f, 26f, 68f, 60f };

        /// <summary>
        /// Constants on pad(small size), unit:cm.
        /// </summary>
        public static float[] constants_pad_small = { 5.15f, 1.72f, 30f, 68f, 60f };

        /// <summary>
        /// Constants on pad(normal), unit:cm.
        /// </summary>
        public static float[] constants_pad = { 4.89f, 1.72f, 37.7f, 68f, 60f };

        /// <summary>
        /// Initializes a new instance of the <see cref="Client.UI.Window.SkillButtonAdjuster"/> class.
        /// </summary>
        /// <param name="attack">Attack in UIButton.</param>
        /// <param name="skill_left">Skill_left in UIButton.</param>
        /// <param name="skill_middle">Skill_middle in UIButton.</param>
        /// <param name="skill_right">Skill_right in UIButton.</param>
        public SkillButtonAdjuster (UIButton attack, UIButton skill_left, UIButton skill_middle,
                                    UIButton skill_right) {
            _attack = attack;
            // The original attack position is stored once so each Update scales from it instead of
            // compounding earlier scaling.
            _attack_localPosition = attack.transform.localPosition;
            _skill_left = skill_left;
            _skill_middle = skill_middle;
            _skill_right = skill_right;

            Update ();
        }

        /// <summary>
        /// Call Update() to reset buttons' layout.
        /// </summary>
        public void Update () {
            // If any button is missing, nothing is laid out and the click area keeps its default
            // zero center and radius.
            if (_attack == null
                || _skill_left == null
                || _skill_middle == null
                || _skill_right == null) {
                return;
            }

            // The device constants are chosen before the layout, because radius and button height
            // depend on them.
            _InitConstatns ();
            
            _AdjustButtonLayout (constants.radius, constants.angle);
            _AdjustButtonRotate ();
            _AdjustButtonSize ();

        }

        /// <summary>
        /// Checks the click area.
        /// </summary>
        /// <returns><c>true</c>, if the position is inside the click area, <c>false</c> otherwise.</returns>
        /// <param name="screenPos">Screen position.</param>
        public bool CheckClickArea (Vector2 screenPos) {
            Vector2 uiPos = UIUtility.ScreenToUI (screenPos);

            // Anything right of a line 100 UI units left of the screen center counts as a hit
            // without the circle test.
            if (uiPos.x > UIUtility.UIWidth * 0.5f - 100) {
                return true;
            }

            // The circle is widened by a 100-unit margin added to the squared radius, not to the
            // radius itself.
            return (uiPos - _clickAreaCenter).sqrMagnitude < (_clickAreaRadiusSqr + 100 * 100);
        }

        /// <summary>
        /// Adjusts button layout.
        /// </summary>
        /// <param name="r">The radius.</param>
        /// <param name="angle">Angle.</param>
        private void _AdjustButtonLayout (float r, float angle) {
            float na = angle;
            float nr = r;
            // The attack center sits on a circle of radius r at the given angle; all geometry here
            // is mirrored, with x growing away from the corner.
            Vector2 pak = new Vector2 (Mathf.Cos (na * Mathf.Deg2Rad),
                             Mathf.Sin (na * Mathf.Deg2Rad)) * nr;

            float nb = constants.angle2;
            // The point on the x = 0 axis reached from the attack center along a line at angle2.
            Vector2 pbk = new Vector2 (0, pak.y + pak.x / Mathf.Tan (nb * Mathf.Deg2Rad));

            Vector2 psk2 = (pbk + pak) * 0.5f;

            float nc = constants.angle1;
            float l = (psk2 - pak).magnitude;
            Vector2 direct = new Vector2 (Mathf.Cos (nc * Mathf.Deg2Rad),
                                 -Mathf.Sin (nc * Mathf.Deg2Rad));
            // The left button is placed one middle-segment length l away from the attack center,
            // along angle1 below the horizontal.
            Vector2 psk1 = pak + direct * l;

            Vector2 psk1k2 = (psk1 + pak) * 0.5f;
            Vector2 vakbk = (psk2 + pak) * 0.5f;
            Vector2 vbkck = (pbk + psk2) * 0.5f;

            // X is negated when written to the transforms because the layout is computed mirrored.
            _skill_left.transform.localPosition = new Vector3 (-psk1k2.x, psk1k2.y, 0);
            _skill_middle.transform.localPosition = new Vector3 (-vakbk.x, vakbk.y, 0);
            _skill_right.transform.localPosition = new Vector3 (-vbkck.x, vbkck.y, 0);

            Vector2 circumcenter;
            // Colliders and the click area are updated only when the three button centers are not
            // collinear; otherwise the previous values stay.
            if (_Circumcenter (psk1k2, vakbk, vbkck, out circumcenter)) {
                _AdjustCollider (l, vakbk, circumcenter, pak);
                _AdjustClickArea (l, psk1k2, vakbk, vbkck, pak, psk1, psk2);
            }
        }

        /// <summary>
        /// Adjusts button rotate.
        /// </summary>
        private void _AdjustButtonRotate () {
            // The outer transform is turned one way and its first child the opposite way by the
            // same angle, so the child content stays upright.
            float n1 = 90 - constants.angle1;
            Quaternion rotation1 = Quaternion.AngleAxis (n1, new Vector3 (0f, 0f, -1));
            _skill_left.transform.localRotation = rotation1;
            Quaternion rotation2 = Quaternion.AngleAxis (n1, new Vector3 (0f, 0f, 1));
            _skill_left.transform.GetChild (0).transform.localRotation = rotation2;

            float n2 = constants.angle2;
            Quaternion rotation3 = Quaternion.AngleAxis (n2, new Vector3 (0f, 0f, -1));
            Quaternion rotation4 = Quaternion.AngleAxis (n2, new Vector3 (0f, 0f, 1));
            _skill_middle.transform.localRotation = rotation3;
            _skill_middle.transform.GetChild (0).transform.localRotation = rotation4;

            _skill_right.transform.localRotation = rotation3;
            _skill_right.transform.GetChild (0).transform.localRotation = rotation4;
        }

        /// <summary>
        /// Adjusts the collider.
        /// </summary>
        /// <param name="l">Length of skill_left button.</param>
        /// <param name="psk2">Center point of skill_middle.</param>
        /// <param name="pak">Center point of attack.</param>
        /// <param name="p0">P0.</param>
        private void _AdjustCollider (float l, Vector2 psk2, Vector2 pak, Vector2 p0) {

            BoxCollider left = _skill_left.GetComponent (typeof(BoxCollider)) as BoxCollider;
            // The y of 1 is taken as a point near the bottom edge reached by the left button line
            // at angle1.
            Vector2 p1 = new Vector2 (p0.x + p0.y / Mathf.Tan (constants.angle1 * Mathf.Deg2Rad), 1);

            Vector2 v = p0 - p1;
            float length = v.magnitude;
            Vector2 m = (p0 + p1) * 0.5f;
            m.x = -m.x;

            Vector2 position = _skill_left.transform.localPosition;

            Vector2 adjustPos = m - position;
            // Only the y of the center moves, so the left box reaches down toward that edge point.
            left.center = new Vector2 (left.center.x, adjustPos.y);
            left.size = new Vector3 (constants.buttonHeight, length);

            BoxCollider middle = _skill_middle.GetComponent (typeof(BoxCollider)) as BoxCollider;
            middle.size = new Vector3 (constants.buttonHeight, l);

            BoxCollider right = _skill_right.GetComponent (typeof(BoxCollider)) as BoxCollider;
            right.size = new Vector3 (constants.buttonHeight, l);

            SphereCollider attack = _attack.GetComponent (typeof(SphereCollider)) as SphereCollider;
            // The attack hit radius reaches the middle button's center, so the two areas meet
            // there.
            float radius = (psk2 - pak).magnitude;
            attack.radius = radius;

            Vector2 att = _attack.transform.localPosition;
            att.x = -att.x;
            // Both x negations move the offset into the mirrored frame and back, so the center
            // lands on the attack point in local space.
            Vector2 adjustAtt = pak - att;
            adjustAtt.x = -adjustAtt.x;
            attack.center = adjustAtt;
        }

        /// <summary>
        /// Adjusts the size of the click area.
        /// </summary>
        /// <param name="l">Length of skill_middle button.</param>
        /// <param name="psk1">skill_left button center point.</param>
        /// <param name="psk2">skill_middle button center point.</param>
        /// <param name="psk3">skill_right button center point.</param>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="p2">P2.</param>
        private void _AdjustClickArea (float l, Vector2 psk1, Vector2 psk2, Vector2 psk3,
                                       Vector2 p0, Vector2 p1, Vector2 p2) {
      
            Vector2 vak = (p1 - p0).normalized;
            Vector2 vbk = (p0 - p2).normalized;
            Vector2 vck = -vbk;

            Vector2 p3 = new Vector2 (p0.x + p0.y / Mathf.Tan (constants.angle1 * Mathf.Deg2Rad), 1);
            Vector2 p4 = (p3 + p0) * 0.5f;

            float lp0p3 = (p0 - p3).magnitude;

            // Each outer point lies half a button length along its button and half a button height
            // to one side; the circle through the three becomes the click area.
            Vector2 vak0 = vak * lp0p3 * 0.5f;
            Vector2 heightdir0 = Vector3.Cross (vak, new Vector3 (0, 0, -1));
            Vector2 height0 = heightdir0 * constants.buttonHeight * 0.5f;
            Vector3 deltaPos0 = vak0 + height0;
            Vector2 pk0 = p4 + new Vector2 (deltaPos0.x, deltaPos0.y);

            Vector2 vbk0 = vbk * l * 0.5f;
            Vector2 heightdir1 = Vector3.Cross (vbk, new Vector3 (0, 0, -1));
            Vector2 height1 = heightdir1 * constants.buttonHeight * 0.5f;
            Vector3 deltaPos1 = vbk0 + height1;
            Vector2 pk1 = psk2 + new Vector2 (deltaPos1.x, deltaPos1.y);

            Vector2 vck0 = vck * l * 0.5f;
            // The right button uses the opposite cross axis because its direction is reversed,
            // keeping its offset on the same outer side.
            Vector2 heightdir2 = Vector3.Cross (vck, new Vector3 (0, 0, 1));
            Vector2 height2 = heightdir2 * constants.buttonHeight * 0.5f;
            Vector3 deltaPos2 = vck0 + height2;
            Vector2 pk2 = psk3 + new Vector2 (deltaPos2.x, deltaPos2.y);

            Vector2 circumcenter;
            if (_Circumcenter (pk0, pk1, pk2, out circumcenter)) {
                float r = (pk1 - circumcenter).magnitude;

                _clickAreaCenter = circumcenter;
                // The result is mirrored back and shifted by half the UI size into the coordinates
                // used by ScreenToUI.
                _clickAreaCenter.x = -_clickAreaCenter.x;
                _clickAreaRadiusSqr = r;
                _clickAreaRadiusSqr *= _clickAreaRadiusSqr;
                _clickAreaCenter += new Vector2 (UIUtility.UIWidth * 0.5f, -UIUtility.UIHeight * 0.5f);
            }
        }

        /// <summary>
        /// Adjusts the size of the button.
        /// </summary>
        private void _AdjustButtonSize () {
            // The divisor is the button height the child art is scaled against; a height of 50.05
            // UI gives a scale of about 0.5.
            float scale = constants.buttonHeight / 100.1109f;
            Vector3 scaleVec3 = new Vector3 (scale, scale, scale);

            _skill_left.transform.GetChild (0).transform.localScale = scaleVec3;
            _skill_right.transform.GetChild (0).transform.localScale = scaleVec3;
            _skill_middle.transform.GetChild (0).transform.localScale = scaleVec3;
            // Multiplying from the stored position keeps repeated Updates idempotent.
            _attack.transform.localPosition = _attack_localPosition * (float)scale;

            _attack.transform.GetChild (0).transform.localScale = scaleVec3;
        }

        /// <summary>
        /// Shows the click region.
        /// </summary>
        /// <param name="radius">Radius.</param>
        /// <param name="center">Center.</param>
        private void _ShowClickRegion (float radius, Vector3 center) {
            SphereCollider sphereCollider = null;
            SphereCollider[] sphereColliders = _attack.GetComponents<SphereCollider> ();
            // The second SphereCollider is reused if present so repeated calls add at most one
            // component; it stays disabled and is not used for hits.
            if (sphereColliders.Length < 2) {
                sphereCollider = _attack.gameObject.AddComponent (typeof(SphereCollider)) as SphereCollider;
            } else {
                sphereCollider = sphereColliders [1];
            }

            sphereCollider.enabled = false;
            center.x = -center.x;
            Vector3 att = _attack.transform.localPosition;
            att.x = -att.x;
            Vector3 adjustAtt = center - att;
            adjustAtt.x = -adjustAtt.x;
            sphereCollider.radius = radius;
            sphereCollider.center = adjustAtt;
        }

        /// <summary>
        /// Two beeline cross point.
        /// </summary>
        /// <returns><c>true</c>, if the lines intersect, <c>false</c> otherwise.</returns>
        /// <param name="l1">L1.</param>
        /// <param name="l2">L2.</param>
        /// <param name="P">P.</param>
        private bool _TwoBeeline (Line l1, Line l2, out Vector2 P) {
            // Parallel or identical lines have no single crossing; P is then zeroed and false
            // returned.
            if (l1.a * l2.b == l1.b * l2.a) {
                P = new Vector2 (0, 0);
                return false;
            }

            // Lines follow a*x + b*y + c = 0, solved by Cramer's rule.
            P.x = (l1.c * l2.b - l1.b * l2.c) / (l1.b * l2.a - l1.a * l2.b);
            P.y = (l1.a * l2.c - l1.c * l2.a) / (l1.b * l2.a - l1.a * l2.b);
            return true;
        }

        /// <summary>
        /// Calculate circumcenter of triangle.
        /// </summary>
        /// <returns><c>true</c>, if circumcenter was found, <c>false</c> otherwise.</returns>
        /// <param name="P1">P1.</param>
        /// <param name="P2">P2.</param>
        /// <param name="P3">P3.</param>
        /// <param name="P">P.</param>
        private bool _Circumcenter (Vector2 P1, Vector2 P2, Vector2 P3, out Vector2 P) {
            Line l1;
            // Each line is the perpendicular bisector of one side; where they cross is the
            // circumcenter.
            l1.a = P2.x - P1.x;
            l1.b = P2.y - P1.y;
            l1.c = (P1.y * P1.y - P2.y * P2.y + P1.x * P1.x - P2.x * P2.x) * 0.5f;

            Line l2;
            l2.a = P2.x - P3.x;
            l2.b = P2.y - P3.y;
            l2.c = (P3.y * P3.y - P2.y * P2.y + P3.x * P3.x - P2.x * P2.x) * 0.5f;

            return _TwoBeeline (l1, l2, out P);
        }

        /// <summary>
        /// init constatns in different devices.
        /// </summary>
        private void _InitConstatns () {
            float length = UIUtility.ScreenPhysicalSize;
            // Ranges are open at both ends, so sizes of exactly 5, 7.5, 8 or 9, and anything in 9
            // to 9.7 apart from above 9, fall through; a length of exactly 9 assigns nothing and
            // keeps the previous constants.
            Range rangePhone = new Range () { min = 0f, max = 5f };
            Range rangePhonePadSmall = new Range () { min = 5f, max = 7.5f };
            Range rangePadSmallMiddle = new Range () { min = 7.5f, max = 8f };
            Range rangePadSmall = new Range () { min = 8f, max = 9f };
            Range rangePadSmallPad = new Range () { min = 9f, max = 9.7f };

            if (rangePhone.match (length)) {
                constants.Assign (constants_phone);
            } else if (rangePhonePadSmall.match (length)) {
                // Blends from phone to small pad: at 6.25 the radius is 2.344 + 0.5 * (5.15 -
                // 2.344) = 3.747.
                constants.Assign (rangePhonePadSmall.Lerp (length, constants_phone, constants_pad_small));
            } else if (rangePadSmallMiddle.match (length)) {
                constants.Assign (constants_pad_small);
            } else if (rangePadSmall.match (length)) {
                constants.Assign (rangePadSmall.Lerp (length, constants_pad_small, constants_pad));
            } else if (length > rangePadSmallPad.min) {
                constants.Assign (constants_pad);
            }
        }

        /// <summary>
        /// Range.
        /// </summary>
        private struct Range {
            public float min;
            public float max;

            /// <summary>
            /// Judge inherent value
            /// </summary>
            /// <returns><c>true</c>, if min is less than value and value is less than max, <c>false</c> otherwise.</returns>
            /// <param name="value">Value.</param>
            public bool match (float value) {
                return min < value && value < max;
            }

            /// <summary>
            /// Lerp the specified value between src and dst.
            /// </summary>
            /// <param name="value">Value.</param>
            /// <param name="src">Source.</param>
            /// <param name="dst">Destination.</param>
            public float[] Lerp (float value, float[] src, float[] dst) {
                // Only the shorter array's length is used; an empty input returns src itself
                // rather than a copy.
                int length = Mathf.Min (src.Length, dst.Length);
                if (length <= 0) {
                    return src;
                }

                float[] result = new float[length];

                for (int i = 0; i < length; i++) {
                    result [i] = src [i];

                    // Equal entries are copied unchanged, which keeps shared angles exact.
                    if (Mathf.Abs (dst [i] - src [i]) > Mathf.Epsilon) {
                        // Value is not clamped, so a value outside min to max extrapolates.
                        result [i] = src [i] + (value - min) / (max - min) * (dst [i] - src [i]);
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Line.
        /// </summary>
        private struct Line {
            public float a;
            public float b;
            public float c;
        }
    }
}
