/*
 * Orders Unity quaternions, colors and vectors component by component and returns -1, 0 or 1 like
 * a comparer. Each struct overload calls the float overload once per component and returns the
 * first nonzero result, so later components only break ties.
 */
using UnityEngine;

public static class CompareUtility
{
    /// <summary>
    /// w is checked before x, y and z, so two rotations that differ in w are ordered by w alone.
    /// </summary>
    public static int Compare(Quaternion x, Quaternion y)
    {
        int rst;

        rst = Compare(x.w, y.w);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.x, y.x);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.y, y.y);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.z, y.z);

        if (rst != 0)
        {
            return rst;
        }

        return 0;
    }

    /// <summary>
    /// Alpha decides first, then red, green and blue.
    /// </summary>
    public static int Compare(Color x, Color y)
    {
        int rst;

        rst = Compare(x.a, y.a);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.r, y.r);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.g, y.g);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.b, y.b);

        if (rst != 0)
        {
            return rst;
        }

        return 0;
    }

    /// <summary>
    /// Example: for (1,5,0) against (1,2,9), x ties and then 5 &gt; 2 on y gives 1, so z is never
    /// read.
    /// </summary>
    public static int Compare(Vector3 x, Vector3 y)
    {
        int rst;

        rst = Compare(x.x, y.x);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.y, y.y);

        if (rst != 0)
        {
            return rst;
        }

        rst = Compare(x.z, y.z);

        if (rst != 0)
        {
            return rst;
        }

        return 0;
    }

    /// <summary>
    /// A NaN on either side fails both tests and compares equal (0) to any value.
    /// </summary>
    public static int Compare(float x, float y)
    {
        if (x < y)
        {
            return -1;
        }

        if (x > y)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// false orders before true.
    /// </summary>
    public static int Compare(bool x, bool y)
    {
        if (x == y)
        {
            return 0;
        }

        return x == false ? -1 : 1;
    }
}
