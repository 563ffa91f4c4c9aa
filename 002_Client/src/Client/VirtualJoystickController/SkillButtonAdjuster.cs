/*
 * Lays out a touch-screen skill-button cluster: an A button, up to two BC buttons along one
 * slanted line and up to three XYZ buttons along another, both lines starting at a datum point.
 * Each Update picks a size table from the screen's physical size and computes both lines in an
 * unmirrored layout space. It then places buttons at even steps with x negated, and afterwards
 * tilts and scales them. Layout also sizes box and sphere colliders so neighbouring buttons split
 * the touch area, fits A's sphere to a circle through the outer buttons, and records a click
 * circle that CheckClickArea tests touches against.
 */
using UnityEngine;
using System.Collections.Generic;
using Unique.UIEngine;

namespace Client.VirtualJoystickController
{
    [System.Serializable]
    public partial class SkillButtonAdjuster
    {
        /// <summary>
        /// XYZ buttons in caller order, at most three and never null; index 0 sits nearest the
        /// datum point and the last one nearest the right point.
        /// </summary>
        List<UIButton> _buttonXYZ;
        /// <summary>
        /// BC buttons in caller order, at most two and never null; index 0 sits nearest the datum
        /// point and the last one nearest the bottom point.
        /// </summary>
        List<UIButton> _buttonBC;
        UIButton _buttonA;
        UISprite _spriteXYZ;
        UISprite _spriteBC;
        UISprite _spriteA_right;
        UISprite _spriteA_bottom;
        /// <summary>
        /// Centre and squared radius of the touch circle, written by _AdjustClickArea and read by
        /// CheckClickArea; until a first successful fit both stay zero, so only the fixed margin in
        /// CheckClickArea applies.
        /// </summary>
        Vector2 _clickAreaCenter;
        float _clickAreaRadiusSqr = 0.0f;
        /// <summary>
        /// Refilled on every Update by _InitConstatns from one of the tables below or a blend of
        /// two; the layout reads angleDatum, radius, angleXYZ, angleBC and buttonHeight from it.
        /// </summary>
        public Constants constants;
        #region Constants

        /// <summary>
        /// Size tables, one per screen class, in the order the trailing labels give; as public
        /// static arrays they are shared by every adjuster, so editing one changes all layouts on
        /// the next Update.
        /// </summary>
        public static float[] constants_phone = {
            2.95f  //angle_datum
            ,0.911f  //radius
            ,35f  //angle_XYZ
            ,68f  //angle_BC
            ,70   //w
        };
        public static float[] constants_pad_small = {
            5.5f   //angle_datum
            ,2.2f  //radius
            ,35f   //angle_XYZ
            ,68f   //angle_BC
            ,60   //w
        };
        public static float[] constants_pad = {
            6f    //angle_datum
            ,2.2f   //radius
            ,42f  //angle_XYZ
            , 75f    //angle_BC
            ,60   //w
        };

        #endregion
        /// <summary>
        /// Keeps A as given but copies at most the first two BC and first three XYZ entries,
        /// dropping nulls, so [B, null] yields one BC button. Every kept button needs a child
        /// transform, since _InitChild and the later rotation read GetChild(0). Parents and
        /// children are reset to identity before the first Update.
        /// </summary>
        public SkillButtonAdjuster(UIButton A, List<UIButton> BC, List<UIButton> XYZ)
        {
            _buttonXYZ = new List<UIButton>();
            _buttonBC = new List<UIButton>();
            _buttonBC.Clear();
            _buttonXYZ.Clear();
            _buttonA = A;
            if (BC != null)
            {
                int count = Mathf.Min(BC.Count, 2);
                for (int i = 0; i < count; ++i)
                {
                    if (BC[i] != null) _buttonBC.Add(BC[i]);
                }
            }
            if (XYZ != null)
            {
                int count = Mathf.Min(XYZ.Count, 3);
                for (int i = 0; i < count; ++i)
                {
                    if (XYZ[i] != null) _buttonXYZ.Add(XYZ[i]);
                }
            }
            //初始化父transform
            if (_buttonA != null)
            {
                _InitParent(_buttonA);
                _InitChild(_buttonA);
            }
            for (int i = 0; i < _buttonBC.Count; ++i)
            {
                var btn = _buttonBC[i];
                _InitParent(btn);
                _InitChild(btn);
            }
            for (int i = 0; i < _buttonXYZ.Count; ++i)
            {
                var btn = _buttonXYZ[i];
                _InitParent(btn);
                _InitChild(btn);
            }
            // Runs the first layout at once, so the buttons are placed before any caller drives
            // Update.
            Update();
        }
        public void Update()
        {
            if (_buttonA == null && _buttonBC.Count <= 0 && _buttonXYZ.Count <= 0)
                return;
            // Order matters: constants first, then positions and colliders, then rotation and
            // scale; the fit of A's collider divides by A's scale, which therefore comes from the
            // previous run's scaling step.
            _InitConstatns();
            _AdjustButtonLayout();
            _AdjustButtonRotateAndScale();
        }
        void _InitParent(UIButton btn)
        {
            // Resets the button's parent so positions set later are relative to an untransformed
            // parent.
            if (btn && btn.transform.parent)
            {
                btn.transform.parent.localPosition = Vector3.zero;
                btn.transform.parent.localRotation = Quaternion.identity;
                btn.transform.parent.localScale = Vector3.one;
            }
        }
        void _InitChild(UIButton btn)
        {
            if (btn && btn.transform.GetChild(0))
            {
                btn.transform.GetChild(0).localPosition = Vector3.zero;
                btn.transform.GetChild(0).localRotation = Quaternion.identity;
                btn.transform.GetChild(0).localScale = Vector3.one;
            }
        }
        /// <summary>
        /// Picks constants by physical screen size in bands: up to 5 uses the phone table, 5 to 7.5
        /// passes both phone and small-pad tables to Range.Lerp, 7.5 to 8 uses small pad, 8 to 9
        /// lerps small pad toward pad, and anything above 9 uses pad with no upper limit. Bands are
        /// tested in that order, so a size on a shared edge goes to the first band whose match
        /// accepts it; a size that no test accepts leaves constants as they were.
        /// </summary>
        void _InitConstatns()
        {
            //计算尺寸（根据手机be计算出来的比例）
            float size = UIUtility.ScreenPhysicalSize;
            Range size_range_phone = new Range { min = 0f, max = 5f };
            Range size_range_pad_small = new Range { min = 5f, max = 7.5f };
            Range size_range_transition = new Range { min = 7.5f, max = 8f };
            Range size_range_transition2 = new Range { min = 8f, max = 9f };
            Range size_range_pad = new Range { min = 9f, max = 9.7f };//pad大概是9.7
            if(size_range_phone.match(size))
            {
                constants.Assign(constants_phone);
            }
            else if(size_range_pad_small.match(size))
            {
                constants.Assign(size_range_pad_small.Lerp(size,constants_phone,constants_pad_small));
            }
            else if (size_range_transition.match(size))
            {
                constants.Assign(constants_pad_small);
            }
            else if(size_range_transition2.match(size))
            {
                constants.Assign(size_range_transition2.Lerp(size,  constants_pad_small, constants_pad));
            }
            else if (size > size_range_pad.min)
            {
                constants.Assign(constants_pad);
            }
        }
        /// <summary>
        /// ScreenToUI converts the touch, then any point whose x lies past UIWidth / 2 − 100
        /// counts, as does any point inside the fitted circle. The 10000 is added to the squared
        /// radius, so the circle grows by less than 100 units: radius 200 tests against sqrt(40000
        /// + 10000) ≈ 223.6.
        /// </summary>
        public bool CheckClickArea(Vector2 screenPos)
        {
            var clickPos = UIUtility.ScreenToUI(screenPos);
            bool ch = (clickPos.x > UIUtility.UIWidth * 0.5f - 100f);
            if (ch)
                return true;
            bool cha = (clickPos - _clickAreaCenter).sqrMagnitude < _clickAreaRadiusSqr + 10000f;
            if (cha)
                return true;
            return false;
        }
        /// <summary>
        /// Works in an unmirrored space where the XYZ line runs from datumPoint to rightPoint on
        /// the y axis and the BC line from datumPoint to bottomPoint on the x axis; datumPoint lies
        /// radius away from the origin at angleDatum degrees.
        /// </summary>
        void _AdjustButtonLayout()
        {
            float angle_datum = constants.angleDatum;
            float radius = constants.radius;
            // Example: angleDatum 0, radius 1 and angleXYZ 45 give datumPoint (1, 0) and
            // rightPoint (0, 1); bottomPoint then equals datumPoint because datumPoint.y is 0.
            Vector2 datumPoint = new Vector2(Mathf.Cos(angle_datum * Mathf.Deg2Rad), Mathf.Sin(angle_datum * Mathf.Deg2Rad)) * radius;
            // The XYZ line rises datumPoint.x / tan(angleXYZ) over its run to x = 0, so a smaller
            // angleXYZ makes it taller.
            Vector2 rightPoint = new Vector2(0, datumPoint.y + datumPoint.x / Mathf.Tan(constants.angleXYZ * Mathf.Deg2Rad));
            // Likewise the BC line runs datumPoint.y / tan(angleBC) further along x on its way
            // down to y = 0.
            Vector2 bottomPoint = new Vector2(datumPoint.x + datumPoint.y / Mathf.Tan(constants.angleBC * Mathf.Deg2Rad), 0);
            // Per-button step lengths along each line, used for backgrounds, placement and the
            // colliders of the end buttons.
            float width_xyz = _GetWidth_XYZ(datumPoint, rightPoint);
            float width_bc = _GetWidth_BC(datumPoint, bottomPoint);
            _AdjustBackGroundXYZ(datumPoint, rightPoint, width_xyz);
            _AdjustBackGroundBC(datumPoint, bottomPoint, width_xyz, width_bc);
            _AdjustBackGroundA(datumPoint, rightPoint, bottomPoint);
            // XYZ is laid out twice around BC because each side sizes its first button's sphere
            // from the other side's first button; the second pass sees BC[0] at its new place. The
            // repeat is harmless since the helper resets every position before the last button is
            // shifted again.
            _AdjustButtonLayout_XYZ(datumPoint, rightPoint, width_xyz);
            _AdjustButtonLayout_BC(datumPoint, bottomPoint, width_xyz, width_bc);
            _AdjustButtonLayout_XYZ(datumPoint, rightPoint, width_xyz);
            // A is placed last, once both first buttons are in place.
            _AdjustButtonLayout_A(datumPoint, rightPoint, bottomPoint);
            Vector2 circumCenter = new Vector2();
            //计算圆心和半径
            Vector2 circle3 = new Vector2(-bottomPoint.x, bottomPoint.y);
            if (_buttonBC.Count > 0)
            {
                var temp = _buttonBC[_buttonBC.Count - 1].GetLocalPositionEx();
                circle3 = new Vector2(temp.x, temp.y);
            }
            Vector2 circle2 = new Vector2(-datumPoint.x, datumPoint.y);
            if (_buttonXYZ.Count > 0)
            {
                var temp = _buttonXYZ[0].GetLocalPositionEx();
                circle2 = new Vector2(temp.x, temp.y);
            }
            Vector2 circle1 = new Vector2(-rightPoint.x, rightPoint.y);
            if (_buttonXYZ.Count > 1)
            {
                var temp = _buttonXYZ[_buttonXYZ.Count - 1].GetLocalPositionEx();
                circle1 = new Vector2(temp.x, temp.y);
            }
            // When Utility.Circumcenter reports failure, A's collider and the click circle keep
            // their values from the last successful run.
            if (Utility.Circumcenter(circle3, circle2, circle1, ref circumCenter))
            {
                _AdjustCollider(circle2, circumCenter);
                _AdjustClickArea(datumPoint, rightPoint, bottomPoint);
            }
        }
        void _AdjustBackGroundA(Vector2 datumPoint, Vector2 rightPoint, Vector2 bottomPoint)
        {
            if (_spriteA_right != null)
            { //左上
            }
            if (_spriteA_bottom != null)
            { //右下
            }
        }
        /// <summary>
        /// Background strip for the XYZ row, centred on the mirrored midpoint of the line; its
        /// length is the line length plus height / (2·tan(angleXYZ)), so height 60 at 45 degrees
        /// adds 30.
        /// </summary>
        void _AdjustBackGroundXYZ(Vector2 datumPoint, Vector2 rightPoint, float width_xyz)
        {
            if (_spriteXYZ != null)
            {
                float height = constants.buttonHeight;
                float width = (datumPoint - rightPoint).magnitude;
                float halfWidth = (float)(height / Mathf.Tan(constants.angleXYZ * Mathf.Deg2Rad));
                width += halfWidth * 0.5f;
                Vector3 pos = (datumPoint + rightPoint) * 0.5f;
                pos = new Vector3(-pos.x, pos.y, 0);
                _spriteXYZ.SetDimensionsEx(width, height);
                _spriteXYZ.SetLocalPositionEx(pos);
            }
        }
        /// <summary>
        /// Same construction as the XYZ strip, along the BC line with angleBC.
        /// </summary>
        void _AdjustBackGroundBC(Vector2 datumPoint, Vector2 bottomPoint, float width_xyz, float width_bc)
        {
            if (_spriteBC != null)
            {
                float height = constants.buttonHeight;
                float width = (datumPoint - bottomPoint).magnitude;
                float halfWidth = (float)(height / Mathf.Tan(constants.angleBC * Mathf.Deg2Rad));
                width += halfWidth * 0.5f;
                _spriteBC.SetDimensionsEx(width, height);
                Vector3 pos = (datumPoint + bottomPoint) * 0.5f;
                pos = new Vector3(-pos.x, pos.y, 0);
                _spriteBC.SetLocalPositionEx(pos);
            }
        }
        /// <summary>
        /// 调整 XYZ
        /// </summary>
        /// <param name="datumPoint"></param>
        /// <param name="rightPoint"></param>
        /// <param name="width_xyz"></param>
        void _AdjustButtonLayout_XYZ(Vector2 datumPoint, Vector2 rightPoint, float width_xyz)
        {
            // Unit direction of the XYZ line from datumPoint toward rightPoint.
            Vector2 d1 = rightPoint - datumPoint;
            d1.Normalize();
            _AdjustButtonLayoutHelper(datumPoint, d1, width_xyz, constants.buttonHeight, _buttonXYZ);
            //调整区域相关
            float offset = 40;
            if (_buttonXYZ.Count > 0)
            {
                var btn = _buttonXYZ[_buttonXYZ.Count - 1];
                // The last XYZ button must carry a BoxCollider, as coll is used directly.
                var coll = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
                //位于右上角，安装大小，使其各项分离向右偏移
                Vector2 origin = btn.GetLocalPositionEx();
                //使子ui相对于其父的位置变化
                Vector2 d = Vector3.Cross(d1, new Vector3(0, 0, -1));
                d.Normalize();
                d *= offset;
                d.x = -d.x;
                Vector2 center = origin + d;
                coll.center = new Vector2(center.x - origin.x, 0);
                //位置移动
                Vector2 pos = center;
                btn.SetLocalPositionEx(pos);
                // The box centre offset cancels the x part of the move in the button's local
                // coordinates, and the box grows by that x plus the 40-unit offset; its length
                // stays width_xyz.
                coll.center = new Vector3(-(pos.x - origin.x), 0);
                coll.size = new Vector3(constants.buttonHeight + center.x - origin.x + offset, width_xyz);
            }
            // XYZ[0] gets a sphere, added if missing, of radius min(buttonHeight / 2, half the
            // distance to BC[0]); BC[0] follows the same rule, so each radius stays within half
            // their distance. Example: height 70 and buttons 50 apart give 25.
            if (_buttonXYZ.Count > 0)
            {
                var btn = _buttonXYZ[0];
                var coll = btn.GetComponent(typeof(SphereCollider)) as SphereCollider;
                if (coll == null)
                    coll = btn.gameObject.AddComponent<SphereCollider>();
                float radiu = constants.buttonHeight * 0.5f;
                if (_buttonBC.Count > 0)
                {
                    float r = (_buttonBC[0].GetLocalPositionEx() - btn.GetLocalPositionEx()).magnitude;
                    r *= 0.5f;
                    radiu = Mathf.Min(radiu, r);
                }
                coll.radius = radiu;
                coll.center = Vector3.zero;
                var boxCollider = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
                if (boxCollider != null)
                {
                    // The box covers local y from 0 to width_xyz / 2, one half of the slot, beside
                    // the sphere at the centre.
                    boxCollider.center = new Vector3(0, width_xyz * 0.25f, 0);
                    boxCollider.size = new Vector3(constants.buttonHeight, width_xyz * 0.5f, 0);
                }
            }
        }
        /// <summary>
        /// 调整BC
        /// </summary>
        /// <param name="datumPoint"></param>
        /// <param name="bottomPoint"></param>
        /// <param name="width_xyz"></param>
        /// <param name="width_bc"></param>
        void _AdjustButtonLayout_BC(Vector2 datumPoint, Vector2 bottomPoint, float width_xyz, float width_bc)
        {
            // Unit direction of the BC line from datumPoint toward bottomPoint.
            Vector2 d2 = bottomPoint - datumPoint;
            d2.Normalize();
            // BC buttons are spaced by the smaller of the two steps, so the BC row is never spaced
            // wider than the XYZ row.
            float halfWidth_bottom = Mathf.Min(width_xyz, width_bc);
            _AdjustButtonLayoutHelper(datumPoint, d2, halfWidth_bottom, constants.buttonHeight, _buttonBC);
            //触控区域（靠近顶部的按钮）
            if (_buttonBC.Count > 0)
            {
                var btn = _buttonBC[_buttonBC.Count - 1];
                // This button must carry a BoxCollider, as coll is used directly.
                var coll = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
                float full_width_bottom = width_bc * _buttonBC.Count;
                float midPoint = full_width_bottom * 0.5f;
                float width = full_width_bottom;
                if (_buttonBC.Count > 1)
                {
                    float trim = (_buttonBC.Count - 1) * halfWidth_bottom;
                    midPoint = (full_width_bottom + trim) * 0.5f;
                    width = full_width_bottom - trim;
                }
                Vector2 pos = datumPoint + d2 * midPoint;
                Vector2 pos_btn = btn.transform.localPosition;
                Vector2 center = pos - pos_btn;
                // Only the y part of the offset is taken, since mirroring changes x alone; the x
                // part keeps its earlier value.
                coll.center = new Vector2(coll.center.x, center.y);
                coll.size = new Vector3(constants.buttonHeight, width);
            }
            if (_buttonBC.Count > 0)
            {
                var btn = _buttonBC[0];
                var coll = btn.GetComponent(typeof(SphereCollider)) as SphereCollider;
                if (coll == null)
                    coll = btn.gameObject.AddComponent<SphereCollider>();
                float radiu = constants.buttonHeight * 0.5f;
                if (_buttonXYZ.Count > 0)
                {
                    float r = (_buttonXYZ[0].GetLocalPositionEx() - btn.GetLocalPositionEx()).magnitude;
                    r *= 0.5f;
                    radiu = Mathf.Min(radiu, r);
                }
                coll.radius = radiu;
                coll.center = Vector3.zero;
                var boxCollider = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
                if (boxCollider != null)
                {
                    // Mirror of the XYZ[0] rule, with the box on the other half: local y from
                    // −halfWidth_bottom / 2 to 0.
                    boxCollider.center = new Vector3(0, -halfWidth_bottom * 0.25f, 0);
                    boxCollider.size = new Vector3(constants.buttonHeight, halfWidth_bottom * 0.5f, 0);
                }
            }
        }
        /// <summary>
        /// Places A where two lines cross: one through XYZ[0] square to the XYZ line and one
        /// through BC[0] square to the BC line, their directions built as in the XYZ shift. Runs
        /// only when both rows have buttons; otherwise A keeps its position.
        /// </summary>
        void _AdjustButtonLayout_A(Vector2 datumPoint, Vector2 rightPoint, Vector2 bottomPoint)
        {
            if (_buttonBC.Count > 0 && _buttonXYZ.Count > 0)
            {
                Vector2 p1 = new Vector2(_buttonXYZ[0].GetLocalPositionEx().x, _buttonXYZ[0].GetLocalPositionEx().y);
                Vector2 p2 = new Vector2(_buttonBC[0].GetLocalPositionEx().x, _buttonBC[0].GetLocalPositionEx().y);
                Vector2 axis1 = rightPoint - datumPoint;
                axis1 = axis1.normalized;
                Vector2 d1 = Vector3.Cross(axis1, new Vector3(0, 0, -1));
                d1.x = -d1.x;
                Vector2 axis2 = (datumPoint - bottomPoint).normalized;
                Vector2 d2 = Vector3.Cross(axis2, new Vector3(0, 0, -1));
                d2.x = -d2.x;
                Vector2 datumPointA = p1 + d1 * 200;
                // intersection starts 200 units along d1 from XYZ[0] and keeps that value if
                // Utility.TwoBeeline leaves it unchanged.
                Vector2 intersection = datumPointA;
                Utility.TwoBeeline(p1, d1, p2, d2, ref intersection);
                // Only y is clamped to 20..105: a crossing at y 130 lands at 105, one at y 5 at
                // 20; x is kept.
                intersection.y = Mathf.Min(Mathf.Max(intersection.y, 20), 105);
                if (_buttonA != null)
                    _buttonA.SetLocalPositionEx(intersection);
            }
        }
        /// <summary>
        /// Step on the XYZ line: (line length − buttonHeight / (4·tan(angleXYZ))) / XYZ count.
        /// Example: length 300, height 60, 45 degrees and three buttons give (300 − 15) / 3 = 95.
        /// </summary>
        float _GetWidth_XYZ(Vector2 datumPoint, Vector2 rightPoint)
        {
            float height = constants.buttonHeight;
            float width = (datumPoint - rightPoint).magnitude;
            float halfWidth = (float)(height * 0.5f / Mathf.Tan(constants.angleXYZ * Mathf.Deg2Rad));
            width -= halfWidth * 0.5f;
            return width / _buttonXYZ.Count;
        }

        /// <summary>
        /// Same formula on the BC line with angleBC and the BC count.
        /// </summary>
        float _GetWidth_BC(Vector2 datumPoint, Vector2 bottomPoint)
        {
            float height = constants.buttonHeight;
            float width = (datumPoint - bottomPoint).magnitude;
            float halfWidth = (float)(height * 0.5f / Mathf.Tan(constants.angleBC * Mathf.Deg2Rad));
            width -= halfWidth * 0.5f;
            return width / _buttonBC.Count;
        }
        /// <summary>
        /// Button i goes to datumPoint + d·step·(i + 0.5) with x negated; step 95 puts centres at
        /// 47.5, 142.5 and 237.5 along the line. Each box is sized buttonHeight by step, later
        /// overridden for the first and last buttons.
        /// </summary>
        static void _AdjustButtonLayoutHelper(Vector2 datumPoint, Vector2 d, float halfWidth, float height, List<UIButton> list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                Vector3 pos = (Vector3)(datumPoint + d * halfWidth * (i + 0.5f));
                pos = new Vector3(-pos.x, pos.y, 0);
                UIButton btn = list[i];
                if (btn != null)
                {
                    btn.SetLocalPositionEx(pos);
                    var boxColl = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
                    if (boxColl != null)
                    {
                        boxColl.size = new Vector3(height, halfWidth);
                    }
                }
            }
        }
        /// <summary>
        /// Fits A's sphere to the circle through the three points: radius from circum2 to the
        /// centre, centre relative to A's position, both divided by A's x scale because collider
        /// values are local (radius 80 at scale 0.5 becomes 160). A without a SphereCollider is
        /// left alone.
        /// </summary>
        void _AdjustCollider(Vector2 circum2, Vector2 circumCenter)
        {
            if (_buttonA != null)
            {
                var coll = _buttonA.GetComponent(typeof(SphereCollider)) as SphereCollider;
                if (coll != null)
                {
                    var radiu = (circum2 - circumCenter).magnitude;
                    var origin = (Vector2)_buttonA.GetLocalPositionEx();
                    var center = circumCenter - origin;
                    var scale = _buttonA.GetLocalScaleEx().x;
                    coll.radius = radiu / scale;
                    coll.center = center / scale;
                }
            }
        }
        /// <summary>
        /// Fits the touch circle in unmirrored space through p1, which is datumPoint pushed outward
        /// by half a button height, and the outer ends of both rows. Those ends first come from the
        /// slant construction used for rightPoint and bottomPoint, applied from p1. The bottom
        /// corner of the last XYZ box and the centre of the last BC button replace them when those
        /// buttons have a BoxCollider.
        /// </summary>
        void _AdjustClickArea(Vector2 datumPoint, Vector2 rightPoint, Vector2 bottomPoint)
        {
            Vector2 d1 = datumPoint.normalized;
            Vector2 p1 = datumPoint + d1 * constants.buttonHeight * 0.5f;
            float w1 = p1.x / Mathf.Tan(constants.angleXYZ * Mathf.Deg2Rad);
            float w2 = p1.y / Mathf.Tan(constants.angleBC * Mathf.Deg2Rad);
            Vector2 rightBtn = new Vector2(0, p1.y + w1);
            Vector2 bottomBtn = new Vector2(p1.x + w2, 0);
            if (_buttonXYZ.Count > 0)
            {
                Vector2 btnCenter = Vector2.zero;
                Vector2 btnCorner1 = Vector2.zero;
                Vector2 btnCorner2 = Vector2.zero;
                if (GetBtnLeftBottom(_buttonXYZ[_buttonXYZ.Count - 1], constants.angleXYZ, ref btnCenter, ref btnCorner1, ref btnCorner2))
                {
                    rightBtn = btnCorner1;
                }
            }
            if (_buttonBC.Count > 0)
            {
                Vector2 btnCenter = Vector2.zero;
                Vector2 btnCorner1 = Vector2.zero;
                Vector2 btnCorner2 = Vector2.zero;
                if (GetBtnLeftBottom(_buttonBC[_buttonBC.Count - 1], constants.angleBC, ref btnCenter, ref btnCorner1, ref btnCorner2))
                {
                    bottomBtn = btnCenter;
                }
            }
            Vector2 center = new Vector2();
            if (!Utility.Circumcenter(p1, rightBtn, bottomBtn, ref center)) return;
            float radius = (rightBtn - center).magnitude;

            // The centre is mirrored back and shifted by half the UI width and minus half the UI
            // height so CheckClickArea can compare it with ScreenToUI results; only the squared
            // radius is kept.
            _clickAreaCenter = center;
            _clickAreaCenter.x = -_clickAreaCenter.x;

            _clickAreaRadiusSqr = radius;
            _clickAreaRadiusSqr *= _clickAreaRadiusSqr;
            _clickAreaCenter += new Vector2(UIUtility.UIWidth * 0.5f, -UIUtility.UIHeight * 0.5f);
        }
        /// <summary>
        /// Gives, in the unmirrored layout space _AdjustClickArea works in, the button's centre and
        /// the two corners of its box's left edge (bottom, then top), the box turned by angle about
        /// -z as _AdjustButtonRotateHelper turns buttons. False when the button has no BoxCollider.
        /// </summary>
        bool GetBtnLeftBottom(UIButton btn, float angle, ref Vector2 center, ref Vector2 corner1, ref Vector2 corner2)
        {
            var coll = btn.GetComponent(typeof(BoxCollider)) as BoxCollider;
            if (coll == null)
                return false;
            Quaternion q = Quaternion.AngleAxis(angle, new Vector3(0, 0, -1));
            Vector2 pos = btn.GetLocalPositionEx();
            Vector2 mid = pos + (Vector2)(q * coll.center);
            Vector2 left = q * new Vector3(-coll.size.x * 0.5f, 0, 0);
            Vector2 up = q * new Vector3(0, coll.size.y * 0.5f, 0);
            center = new Vector2(-pos.x, pos.y);
            corner1 = new Vector2(-(mid + left - up).x, (mid + left - up).y);
            corner2 = new Vector2(-(mid + left + up).x, (mid + left + up).y);
            return true;
        }
        void _ShowClickRegion(float radius, Vector3 center)
        {
            if (_buttonA == null) return;
            SphereCollider sphereCollider = null;
            var colls = _buttonA.GetComponents<SphereCollider>();
            if (colls.Length < 2)
            {
                sphereCollider = _buttonA.gameObject.AddComponent<SphereCollider>();
            }
            else
            {
                sphereCollider = colls[1];
            }
            sphereCollider.enabled = false;

            var origin = _buttonA.GetLocalPositionEx();
            var localCenter = center - origin;

            var scale = _buttonA.GetLocalScaleEx().x;

            sphereCollider.radius = radius / scale;
            sphereCollider.center = localCenter / scale;
        }
        /// <summary>
        /// Recomputes the layout's line geometry to get both steps, then scales A and the row
        /// buttons' children by buttonHeight / 100.1109 times PJ. PJ is the least of both steps and
        /// buttonHeight, divided by buttonHeight and by 1.1, so it never exceeds about 0.91: height
        /// 70 with steps 95 and 60 gives 60 / 70 / 1.1 ≈ 0.78.
        /// </summary>
        void _AdjustButtonRotateAndScale()
        {
            float angle_datum = constants.angleDatum;
            float radius = constants.radius;
            Vector2 datumPoint = new Vector2(Mathf.Cos(angle_datum * Mathf.Deg2Rad), Mathf.Sin(angle_datum * Mathf.Deg2Rad)) * radius;
            Vector2 rightPoint = new Vector2(0, datumPoint.y + datumPoint.x / Mathf.Tan(constants.angleXYZ * Mathf.Deg2Rad));
            Vector2 bottomPoint = new Vector2(datumPoint.x + datumPoint.y / Mathf.Tan(constants.angleBC * Mathf.Deg2Rad), 0);
            float width_xyz = _GetWidth_XYZ(datumPoint, rightPoint);
            float width_bc = _GetWidth_BC(datumPoint, bottomPoint);
            float scaleBase = constants.buttonHeight / 100.1109f;
            Vector3 scaleAdjust = new Vector3(scaleBase, scaleBase, scaleBase);
            float PJ = Mathf.Min(new float[] { width_xyz, constants.buttonHeight, width_bc}) / constants.buttonHeight / 1.1f;
            if (_buttonA != null)
                _buttonA.SetLocalScaleEx(scaleAdjust * PJ);
            // XYZ buttons tilt by angleXYZ, BC buttons by 90 − angleBC, e.g. 90 − 68 = 22 degrees.
            _AdjustButtonRotateHelper(constants.angleXYZ, scaleAdjust * PJ, _buttonXYZ);
            _AdjustButtonRotateHelper(90 - constants.angleBC, scaleAdjust * PJ, _buttonBC);
        }
        /// <summary>
        /// Turns each button by angle about −z and its first child by the same angle about +z, so
        /// the child's rotations cancel and its content stays upright while the button and its
        /// colliders tilt. Scale goes on the child only, leaving collider sizes in unscaled button
        /// units.
        /// </summary>
        static void _AdjustButtonRotateHelper(float angle, Vector3 scale, List<UIButton> list)
        {
            var q1 = Quaternion.AngleAxis(angle, new Vector3(0, 0, -1));
            var q2 = Quaternion.AngleAxis(angle, new Vector3(0, 0, 1));
            for (int i = 0; i < list.Count; ++i)
            {
                var btn = list[i];
                btn.SetLocalRotationEx(q1);
                btn.transform.GetChild(0).transform.localRotation = q2;
                btn.transform.GetChild(0).transform.localScale = scale;
            }
        }
    }

}
