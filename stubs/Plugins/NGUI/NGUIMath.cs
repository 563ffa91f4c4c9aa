// Stand-in for NGUI: NGUIMath, its maths helpers (interpolation, index wrapping, hex and colour
// conversion, pivots, widget bounds, springs, pixel rects, moving and resizing widgets, overlaying positions).
using UnityEngine;

public static class NGUIMath
{
    public static float Lerp(float from, float to, float factor) { return from * (1f - factor) + to * factor; }

    public static int ClampIndex(int val, int max) { return val < 0 ? 0 : (val < max ? val : max - 1); }

    public static int RepeatIndex(int val, int max)
    {
        if (max < 1)
        {
            return 0;
        }
        while (val < 0) val += max;
        while (val >= max) val -= max;
        return val;
    }

    public static float WrapAngle(float angle)
    {
        while (angle > 180f) angle -= 360f;
        while (angle < -180f) angle += 360f;
        return angle;
    }

    public static float Wrap01(float val) { return val - Mathf.FloorToInt(val); }

    public static int HexToDecimal(char ch)
    {
        if (ch >= '0' && ch <= '9') return ch - '0';
        if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
        if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
        return 0xF;
    }

    public static char DecimalToHexChar(int num)
    {
        if (num > 15) return 'F';
        if (num < 10) return (char)('0' + num);
        return (char)('A' + num - 10);
    }

    public static string DecimalToHex8(int num) { return (num & 0xFF).ToString("X2"); }

    public static string DecimalToHex24(int num) { return (num & 0xFFFFFF).ToString("X6"); }

    public static string DecimalToHex32(int num) { return num.ToString("X8"); }

    public static int ColorToInt(Color c)
    {
        int retVal = 0;
        retVal |= Mathf.RoundToInt(c.r * 255f) << 24;
        retVal |= Mathf.RoundToInt(c.g * 255f) << 16;
        retVal |= Mathf.RoundToInt(c.b * 255f) << 8;
        retVal |= Mathf.RoundToInt(c.a * 255f);
        return retVal;
    }

    public static Color IntToColor(int val)
    {
        float inv = 1f / 255f;
        Color c = Color.black;
        c.r = inv * ((val >> 24) & 0xFF);
        c.g = inv * ((val >> 16) & 0xFF);
        c.b = inv * ((val >> 8) & 0xFF);
        c.a = inv * (val & 0xFF);
        return c;
    }

    public static string IntToBinary(int val, int bits)
    {
        char[] chars = new char[bits];
        for (int i = bits - 1; i >= 0; --i)
        {
            chars[bits - 1 - i] = ((val >> i) & 1) == 1 ? '1' : '0';
        }
        return new string(chars);
    }

    public static Color HexToColor(uint val) { return IntToColor((int)val); }

    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }

    public static UIWidget.Pivot GetPivot(Vector2 offset)
    {
        int x = offset.x < 1f / 3f ? 0 : (offset.x < 2f / 3f ? 1 : 2);
        int y = offset.y < 1f / 3f ? 2 : (offset.y < 2f / 3f ? 1 : 0);
        return (UIWidget.Pivot)(y * 3 + x);
    }

    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
        {
            return new Bounds(trans.position, Vector3.zero);
        }
        Bounds b = new Bounds(widgets[0].worldCorners[0], Vector3.zero);
        foreach (UIWidget w in widgets)
        {
            foreach (Vector3 corner in w.worldCorners)
            {
                b.Encapsulate(corner);
            }
        }
        return b;
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans, false);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
    {
        return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
    }

    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, false);
    }

    /// <summary>Bounds of the content's widgets in the space of relativeTo.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        return CalculateRelativeWidgetBounds(relativeTo, content, considerInactive, true);
    }

    /// <summary>Without considerChildren only the content's own widget counts.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive, bool considerChildren)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        if (content != null && relativeTo != null)
        {
            foreach (UIWidget w in considerChildren ? content.GetComponentsInChildren<UIWidget>(considerInactive) : content.GetComponents<UIWidget>())
            {
                if (!considerInactive && !w.enabled)
                {
                    continue;
                }
                foreach (Vector3 corner in w.worldCorners)
                {
                    Vector3 p = relativeTo.InverseTransformPoint(corner);
                    if (!any)
                    {
                        b = new Bounds(p, Vector3.zero);
                        any = true;
                    }
                    else
                    {
                        b.Encapsulate(p);
                    }
                }
            }
        }
        return b;
    }

    /// <summary>The offset that moves the content rectangle inside the area.</summary>
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        float contentX = maxRect.x - minRect.x;
        float contentY = maxRect.y - minRect.y;
        float areaX = maxArea.x - minArea.x;
        float areaY = maxArea.y - minArea.y;
        if (contentX > areaX) { float diff = contentX - areaX; minArea.x -= diff; maxArea.x += diff; }
        if (contentY > areaY) { float diff = contentY - areaY; minArea.y -= diff; maxArea.y += diff; }
        if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
        if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
        if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
        if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
        return offset;
    }

    public static float SpringLerp(float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        deltaTime = 0.001f * strength;
        float cumulative = 0f;
        for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp(cumulative, 1f, deltaTime);
        return cumulative;
    }

    public static float SpringLerp(float from, float to, float strength, float deltaTime)
    {
        return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector2 SpringLerp(Vector2 from, Vector2 to, float strength, float deltaTime)
    {
        return Vector2.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Quaternion SpringLerp(Quaternion from, Quaternion to, float strength, float deltaTime)
    {
        return Quaternion.Slerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
    }

    public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        float dampeningFactor = 1f - strength * 0.001f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        float totalDampening = Mathf.Pow(dampeningFactor, ms);
        Vector3 vTotal = velocity * ((totalDampening - 1f) / Mathf.Log(dampeningFactor));
        velocity = velocity * totalDampening;
        return vTotal * 0.06f;
    }

    public static Vector2 SpringDampen(ref Vector2 velocity, float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        float dampeningFactor = 1f - strength * 0.001f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        float totalDampening = Mathf.Pow(dampeningFactor, ms);
        Vector2 vTotal = velocity * ((totalDampening - 1f) / Mathf.Log(dampeningFactor));
        velocity = velocity * totalDampening;
        return vTotal * 0.06f;
    }

    /// <summary>A pixel height at the screen's dpi turned into the even height it has at 96 dpi.</summary>
    public static int AdjustByDPI(float height)
    {
        float dpi = Screen.dpi;
        if (dpi == 0f) dpi = 96f;
        int h = Mathf.RoundToInt(height * (96f / dpi));
        if ((h & 1) == 1) ++h;
        return h;
    }

    public static Rect ConvertToPixels(Rect rect, int width, int height, bool round)
    {
        Rect final = rect;
        if (round)
        {
            final.xMin = Mathf.RoundToInt(rect.xMin * width);
            final.xMax = Mathf.RoundToInt(rect.xMax * width);
            final.yMin = Mathf.RoundToInt((1f - rect.yMax) * height);
            final.yMax = Mathf.RoundToInt((1f - rect.yMin) * height);
        }
        else
        {
            final.xMin = rect.xMin * width;
            final.xMax = rect.xMax * width;
            final.yMin = (1f - rect.yMax) * height;
            final.yMax = (1f - rect.yMin) * height;
        }
        return final;
    }

    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        Rect final = rect;
        if (width != 0f && height != 0f)
        {
            final.xMin = rect.xMin / width;
            final.xMax = rect.xMax / width;
            final.yMin = 1f - rect.yMax / height;
            final.yMax = 1f - rect.yMin / height;
        }
        return final;
    }

    public static Rect MakePixelPerfect(Rect rect)
    {
        rect.xMin = Mathf.RoundToInt(rect.xMin);
        rect.yMin = Mathf.RoundToInt(rect.yMin);
        rect.xMax = Mathf.RoundToInt(rect.xMax);
        rect.yMax = Mathf.RoundToInt(rect.yMax);
        return rect;
    }

    public static Rect MakePixelPerfect(Rect rect, int width, int height)
    {
        rect = ConvertToPixels(rect, width, height, true);
        rect.xMin = Mathf.RoundToInt(rect.xMin);
        rect.yMin = Mathf.RoundToInt(rect.yMin);
        rect.xMax = Mathf.RoundToInt(rect.xMax);
        rect.yMax = Mathf.RoundToInt(rect.yMax);
        return ConvertToTexCoords(rect, width, height);
    }

    /// <summary>0 inside the polygon of screen points, else the distance to its nearest edge.</summary>
    public static float DistanceToRectangle(Vector2[] screenPoints, Vector2 mousePos)
    {
        bool oddNodes = false;
        int j = 4;
        for (int i = 0; i < 5; i++)
        {
            Vector3 v0 = screenPoints[RepeatIndex(i, 4)];
            Vector3 v1 = screenPoints[RepeatIndex(j, 4)];
            if ((v0.y > mousePos.y) != (v1.y > mousePos.y) && mousePos.x < (v1.x - v0.x) * (mousePos.y - v0.y) / (v1.y - v0.y) + v0.x)
                oddNodes = !oddNodes;
            j = i;
        }
        if (oddNodes) return 0f;
        float dist = -1f;
        for (int i = 0; i < 4; i++)
        {
            Vector2 a = screenPoints[i];
            Vector2 b = screenPoints[RepeatIndex(i + 1, 4)];
            Vector2 ab = b - a;
            float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector2.Dot(mousePos - a, ab) / ab.sqrMagnitude) : 0f;
            float d = (a + ab * t - mousePos).magnitude;
            if (dist < 0f || d < dist) dist = d;
        }
        return dist;
    }

    public static float DistanceToRectangle(Vector3[] worldPoints, Vector2 mousePos, Camera cam)
    {
        Vector2[] screenPoints = new Vector2[4];
        for (int i = 0; i < 4; ++i) screenPoints[i] = cam.WorldToScreenPoint(worldPoints[i]);
        return DistanceToRectangle(screenPoints, mousePos);
    }

    public static void MoveWidget(UIRect w, float x, float y) { MoveRect(w, x, y); }

    /// <summary>Moves the rect by whole pixels.</summary>
    public static void MoveRect(UIRect rect, float x, float y)
    {
        Transform t = rect.cachedTransform;
        t.localPosition += new Vector3(Mathf.RoundToInt(x), Mathf.RoundToInt(y), 0f);
    }

    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top)
    {
        AdjustWidget(w, left, bottom, right, top, 2, 2, 100000, 100000);
    }

    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top, int minWidth, int minHeight)
    {
        AdjustWidget(w, left, bottom, right, top, minWidth, minHeight, 100000, 100000);
    }

    /// <summary>
    /// Moves the widget's sides by whole pixels within the size limits; the widget's position
    /// follows its pivot.
    /// </summary>
    public static void AdjustWidget(UIWidget w, float left, float bottom, float right, float top, int minWidth, int minHeight, int maxWidth, int maxHeight)
    {
        int il = Mathf.RoundToInt(left), ib = Mathf.RoundToInt(bottom), ir = Mathf.RoundToInt(right), it = Mathf.RoundToInt(top);
        int width = Mathf.Clamp(w.width + ir - il, Mathf.Max(minWidth, 2), maxWidth);
        if (width != w.width + ir - il)
        {
            if (il != 0) il = w.width + ir - width;
            else ir = width - w.width + il;
        }
        int height = Mathf.Clamp(w.height + it - ib, Mathf.Max(minHeight, 2), maxHeight);
        if (height != w.height + it - ib)
        {
            if (ib != 0) ib = w.height + it - height;
            else it = height - w.height + ib;
        }
        Vector2 piv = w.pivotOffset;
        Transform t = w.cachedTransform;
        t.localPosition += t.localRotation * new Vector3(Mathf.Lerp(il, ir, piv.x), Mathf.Lerp(ib, it, piv.y), 0f);
        w.width = width;
        w.height = height;
    }

    public static void ResizeWidget(UIWidget w, UIWidget.Pivot pivot, float x, float y, int minWidth, int minHeight)
    {
        ResizeWidget(w, pivot, x, y, minWidth, minHeight, 100000, 100000);
    }

    /// <summary>Drags the side or corner named by pivot by (x, y).</summary>
    public static void ResizeWidget(UIWidget w, UIWidget.Pivot pivot, float x, float y, int minWidth, int minHeight, int maxWidth, int maxHeight)
    {
        switch (pivot)
        {
            case UIWidget.Pivot.TopLeft: AdjustWidget(w, x, 0f, 0f, y, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.Top: AdjustWidget(w, 0f, 0f, 0f, y, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.TopRight: AdjustWidget(w, 0f, 0f, x, y, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.Left: AdjustWidget(w, x, 0f, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.Right: AdjustWidget(w, 0f, 0f, x, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.BottomLeft: AdjustWidget(w, x, y, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.Bottom: AdjustWidget(w, 0f, y, 0f, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.BottomRight: AdjustWidget(w, 0f, y, x, 0f, minWidth, minHeight, maxWidth, maxHeight); break;
            case UIWidget.Pivot.Center: MoveWidget(w, x, y); break;
        }
    }

    public static float RotateTowards(float from, float to, float maxAngle)
    {
        float diff = WrapAngle(to - from);
        if (Mathf.Abs(diff) > maxAngle) diff = maxAngle * Mathf.Sign(diff);
        return from + diff;
    }

    /// <summary>The screen point in relativeTo's space, through the camera that draws its layer.</summary>
    public static Vector2 ScreenToPixels(Vector2 pos, Transform relativeTo)
    {
        Camera cam = _CameraForLayer(relativeTo.gameObject.layer);
        if (cam == null) return Vector2.zero;
        return relativeTo.InverseTransformPoint(cam.ScreenToWorldPoint(pos));
    }

    public static Vector2 ScreenToParentPixels(Vector2 pos, Transform relativeTo)
    {
        Camera cam = _CameraForLayer(relativeTo.gameObject.layer);
        if (cam == null) return Vector2.zero;
        Vector3 wp = cam.ScreenToWorldPoint(pos);
        return relativeTo.parent != null ? relativeTo.parent.InverseTransformPoint(wp) : wp;
    }

    /// <summary>A world point seen by worldCam, as the point in relativeTo's parent space that uiCam shows at the same place.</summary>
    public static Vector3 WorldToLocalPoint(Vector3 worldPos, Camera worldCam, Camera uiCam, Transform relativeTo)
    {
        worldPos = uiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(worldPos));
        if (relativeTo == null || relativeTo.parent == null) return worldPos;
        return relativeTo.parent.InverseTransformPoint(worldPos);
    }

    public static void OverlayPosition(Transform trans, Vector3 worldPos, Camera worldCam, Camera myCam)
    {
        worldPos = myCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(worldPos));
        Transform parent = trans.parent;
        trans.localPosition = parent != null ? parent.InverseTransformPoint(worldPos) : worldPos;
    }

    public static void OverlayPosition(Transform trans, Vector3 worldPos, Camera worldCam)
    {
        Camera myCam = _CameraForLayer(trans.gameObject.layer);
        if (myCam != null) OverlayPosition(trans, worldPos, worldCam, myCam);
    }

    /// <summary>Puts trans where target appears, each seen through the camera of its own layer.</summary>
    public static void OverlayPosition(Transform trans, Transform target)
    {
        Camera myCam = _CameraForLayer(trans.gameObject.layer);
        Camera targetCam = _CameraForLayer(target.gameObject.layer);
        if (myCam != null && targetCam != null) OverlayPosition(trans, target.position, targetCam, myCam);
    }

    static Camera _CameraForLayer(int layer)
    {
        int mask = 1 << layer;
        foreach (Camera cam in Camera.allCameras)
            if ((cam.cullingMask & mask) != 0) return cam;
        return null;
    }
}
