// Stand-in for NGUI: UITable, which lays its children out in columns, each cell as large as the
// widest and tallest child of its column and row.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public delegate void OnReposition();

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel = false;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public System.Comparison<Transform> onCustomSort;

    protected bool mReposition = false;

    public bool repositionNow
    {
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorting == Sorting.Alphabetic) list.Sort(UIGrid.SortByName);
        else if (sorting == Sorting.Horizontal) list.Sort(UIGrid.SortHorizontal);
        else if (sorting == Sorting.Vertical) list.Sort(UIGrid.SortVertical);
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    protected virtual void Start()
    {
        Reposition();
    }

    /// <summary>
    /// This stub stays enabled and keeps checking every frame after a reposition, whereas NGUI's
    /// UITable disables itself once Start or LateUpdate has repositioned.
    /// </summary>
    protected virtual void LateUpdate()
    {
        if (mReposition)
        {
            Reposition();
        }
    }

    /// <summary>
    /// pivot and cellAlignment are never read here, so each child sits at the top-left of its cell
    /// and the cells start at the table's origin, whereas NGUI's UITable aligns children by
    /// cellAlignment and offsets the whole block by pivot.
    /// </summary>
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> children = GetChildList();
        int cols = columns > 0 ? columns : children.Count;
        int rows = cols > 0 ? (children.Count + cols - 1) / cols : 0;
        Bounds[] bounds = new Bounds[children.Count];
        float[] colWidth = new float[Mathf.Max(cols, 1)];
        float[] rowHeight = new float[Mathf.Max(rows, 1)];
        for (int i = 0; i < children.Count; ++i)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(children[i], !hideInactive);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].size.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float x = 0f;
            for (int c = 0; c < cols; ++c)
            {
                int i = r * cols + c;
                if (i >= children.Count)
                {
                    break;
                }
                Bounds b = bounds[i];
                Vector3 pos = children[i].localPosition;
                pos.x = x + padding.x - b.min.x;
                pos.y = direction == Direction.Down ? -y - padding.y - b.max.y : y + padding.y - b.min.y;
                children[i].localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }
        if (keepWithinPanel)
        {
            UIPanel panel = UIPanel.Find(transform);
            if (panel != null)
            {
                panel.ConstrainTargetToBounds(transform, true);
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
