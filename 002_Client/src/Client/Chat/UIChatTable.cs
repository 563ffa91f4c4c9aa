/*
 * Shows a long vertical list, such as chat lines, inside an NGUI clipped panel, keeping live
 * GameObjects only for rows near the visible area. Each row is a TableItem holding its measured
 * bounds and a position chained below the previous row; _ResetBound measures a row and
 * _RepositionItem lays rows out from _topPos downward. Clip-move and drag-end events from the
 * panel and scroll view drive _RefreshCurView and _OnDragFinished. These binary-search the
 * top-to-bottom rows for the visible range, then take children from or return them to a pooled
 * stack. Init must run first: it picks the template, finds the panel and scroll view, and records
 * the starting geometry all later math is relative to.
 */
namespace Client.Chat
{
    using Lua;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Unique;
    using UnityEngine;

    [Wrappable]
    public class UIChatTable : MonoBehaviour
    {
        /// <summary>
        /// Extra distance added above and below the clip region when testing visibility, so rows
        /// just past the edge still count as in range.
        /// </summary>
        private float _clipEmptyBorder = 10f;
        /// <summary>
        /// _lastStartIdx and _lastEndIdx hold the index range that had children after the last
        /// refresh; -1 means no range yet, as after _Reset or Clear.
        /// </summary>
        private int _lastStartIdx;
        private int _lastEndIdx;
        private GameObject _childTemplete;
        /// <summary>
        /// Every row in display order from top to bottom; a row's index field matches its slot
        /// here, and RemoveIndex renumbers after a removal.
        /// </summary>
        private List<TableItem> _itemList = new List<TableItem>();
        /// <summary>
        /// Rows whose go is live, in the order they were shown rather than by index, since
        /// _AddChild appends as rows come into view.
        /// </summary>
        private List<TableItem> _showItemList = new List<TableItem>();
        /// <summary>
        /// Inactive children kept for reuse; _HideChild pushes and _GetChild pops.
        /// </summary>
        private Stack<GameObject> childStack = new Stack<GameObject>();
        /// <summary>
        /// _startOffset and _startPos are the clip offset and panel position captured by _Reset;
        /// scrolling is expressed as offsets from these.
        /// </summary>
        private Vector2 _startOffset;
        private Vector3 _startPos;
        /// <summary>
        /// Top-left corner of the clip region in this table's local space, where row 0's top-left
        /// is placed.
        /// </summary>
        private Vector3 _topPos;
        private UIScrollView _scrollView;
        private UIPanel _panel;
        /// <summary>
        /// When set, supplies a row's bounds by index instead of measuring a temporary child in
        /// _ResetBound.
        /// </summary>
        private Func<int, Bounds> _calculateBounds;
        /// <summary>
        /// Fills a child object with the data for a row index; invoked whenever a child is shown or
        /// measured.
        /// </summary>
        private Action<GameObject, int> _onRefreshChild;
        private Action _onDragFinished;

        /// <summary>
        /// Init overwrites this delegate, so handlers added here before Init are dropped.
        /// </summary>
        public event Func<int, Bounds> CalculateBounds
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._calculateBounds = (Func<int, Bounds>) Delegate.Combine(this._calculateBounds, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._calculateBounds = (Func<int, Bounds>) Delegate.Remove(this._calculateBounds, value);
            }
        }

        /// <summary>
        /// Raised after _OnDragFinished has returned off-range children to the pool.
        /// </summary>
        public event Action OnDragFinished
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._onDragFinished = (Action) Delegate.Combine(this._onDragFinished, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._onDragFinished = (Action) Delegate.Remove(this._onDragFinished, value);
            }
        }

        /// <summary>
        /// Init also overwrites this delegate with its refreshDelegate argument.
        /// </summary>
        public event Action<GameObject, int> OnRefreshChild
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._onRefreshChild = (Action<GameObject, int>) Delegate.Combine(this._onRefreshChild, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._onRefreshChild = (Action<GameObject, int>) Delegate.Remove(this._onRefreshChild, value);
            }
        }

        /// <summary>
        /// The new row takes the next slot; measuring it places it below the previous last row, and
        /// the incremental refresh then creates a child for it if it falls in the visible range.
        /// </summary>
        public void AddItem()
        {
            TableItem item = new TableItem {
                index = this._itemList.Count
            };
            this._itemList.Add(item);
            this._ResetBound(item);
            this._RefreshCurView(false);
        }

        /// <summary>
        /// Out-of-range indices and rows that already have a child are ignored, so overlapping add
        /// loops do not create duplicates. The refresh callback runs before the child is placed,
        /// and the child is named by its index.
        /// </summary>
        private void _AddChild(int idx)
        {
            if ((idx > -1) && (idx < this._itemList.Count))
            {
                TableItem item = this._itemList[idx];
                if (null == item.go)
                {
                    GameObject child = this._GetChild();
                    this._onRefreshChild(child, idx);
                    child.transform.localPosition = item.position;
                    child.name = idx.ToString();
                    item.go = child;
                    this._showItemList.Add(item);
                }
            }
        }

        private void _AdjustClip()
        {
            if (this._itemList.Count > 0)
            {
                TableItem item = this._itemList[0];
                TableItem lastItem = this._itemList[this._itemList.Count - 1];
                // bottomClipY is the clip offset y at which the last row's bottom meets the
                // visible bottom: start offset minus content height (first row top to last row
                // bottom) plus clip height, less both softness margins. Example: start 0, content
                // 500, clip height 300, softness 0 gives -200, so valid offsets lie in [-200, 0].
                float bottomClipY = (((this._startOffset.y - (item.position.y - (lastItem.position.y + lastItem.bounds.min.y))) + this._panel.baseClipRegion.w) - (this._panel.clipSoftness.y * 2f)) - item.bounds.max.y;
                Vector3 clipOffset = (Vector3) this._panel.clipOffset;
                // Content shorter than the view pins to the start offset; otherwise the current
                // offset is clamped into [bottomClipY, start].
                if (bottomClipY > this._startOffset.y)
                {
                    clipOffset = (Vector3) this._startOffset;
                }
                else if (clipOffset.y < bottomClipY)
                {
                    clipOffset = new Vector3(this._startOffset.x, bottomClipY, lastItem.position.z);
                }
                else if (clipOffset.y > this._startOffset.y)
                {
                    clipOffset = (Vector3) this._startOffset;
                }
                this._panel.clipOffset = (Vector2) clipOffset;
                // The panel moves by the opposite of the offset change, so panel position plus
                // clip offset stays equal to _startPos plus _startOffset.
                this._panel.transform.localPosition = this._startPos - (clipOffset - ((Vector3) this._startOffset));
            }
        }

        /// <summary>
        /// Live children go back to the pool rather than being destroyed; after the list is
        /// emptied, Reposition returns the panel to its starting offset.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < this._itemList.Count; i++)
            {
                GameObject go = this._itemList[i].go;
                if (null != go)
                {
                    this._RemoveChild(i);
                }
            }
            this._itemList.Clear();
            this._lastStartIdx = -1;
            this._lastEndIdx = -1;
            this.Reposition();
        }

        /// <summary>
        /// Rows run top to bottom, so a row below the view means visible rows lie at lower indices
        /// and a row above it means higher ones. Returns the index of any row in the visible band,
        /// or -1 when none is found or the range is empty. Example: 10 rows, search (0,10) checks
        /// 5; if row 5 is below the view, search (0,5) checks 2.
        /// </summary>
        private int BinarySearchValidIdx(int startIdx, int endIdx)
        {
            if (((startIdx > endIdx) || (startIdx < 0)) || (endIdx <= 0))
            {
                return -1;
            }
            int index = (endIdx + startIdx) / 2;
            TableItem item = this._itemList[index];
            if (this._IsLessRange(item))
            {
                // When the midpoint cannot move further the search ends without a match, which
                // stops recursion on a two-index range.
                if (index == endIdx)
                {
                    return -1;
                }
                return this.BinarySearchValidIdx(startIdx, index);
            }
            if (this._IsMoreRange(item))
            {
                if (index == startIdx)
                {
                    return -1;
                }
                return this.BinarySearchValidIdx(index, endIdx);
            }
            return index;
        }

        /// <summary>
        /// Reuses a pooled object when available; otherwise clones the template under this
        /// transform, copying its rotation and scale.
        /// </summary>
        private GameObject _GetChild()
        {
            GameObject go = null;
            if (this.childStack.Count > 0)
            {
                go = this.childStack.Pop();
            }
            else
            {
                go = GameObjectCreator.Instantiate<GameObject>(this._childTemplete, "Added");
                Transform transform = go.transform;
                transform.parent = base.transform;
                transform.localPosition = Vector3.zero;
                transform.localRotation = this._childTemplete.transform.localRotation;
                transform.localScale = this._childTemplete.transform.localScale;
            }
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Starting from any visible row found by the binary search, walks up until a row lies
        /// above the view and down until one lies below it, then widens by one row on each side
        /// where possible. Example: 10 rows with 4..6 visible give 3..7. Both outputs stay -1 when
        /// nothing is visible.
        /// </summary>
        private void _GetCurRangeIndex(out int startIdx, out int endIdx)
        {
            startIdx = -1;
            endIdx = -1;
            int idx = this.BinarySearchValidIdx(0, this._itemList.Count);
            if (idx > -1)
            {
                for (int i = idx; i > -1; i--)
                {
                    if (this._IsMoreRange(this._itemList[i]))
                    {
                        break;
                    }
                    startIdx = i;
                }
                for (int j = idx; j < this._itemList.Count; j++)
                {
                    if (this._IsLessRange(this._itemList[j]))
                    {
                        break;
                    }
                    endIdx = j;
                }
                if (startIdx > 0)
                {
                    startIdx--;
                }
                if (endIdx < (this._itemList.Count - 1))
                {
                    endIdx++;
                }
            }
        }

        public GameObject GetChildTemplate()
        {
            return this._childTemplete;
        }

        public void GoToBottom()
        {
            if (this._itemList.Count > 0)
            {
                this.GoToIndex(this._itemList.Count - 1);
            }
        }

        /// <summary>
        /// Scrolls so the target row sits where the first row sits at the start offset, then clamps
        /// and rebuilds children. Example: first row y -10, target y -210 gives distance 200, so
        /// the clip offset y becomes start minus 200.
        /// </summary>
        public void GoToIndex(int index)
        {
            if (this._itemList.Count > index)
            {
                TableItem item = this._itemList[0];
                TableItem targetItem = this._itemList[index];
                Vector3 distance = item.position - targetItem.position;
                Vector3 clipOffset = new Vector3((this._startOffset.x - distance.x) , (this._startOffset.y - distance.y), 0);
                // All children are hidden first because the jump may land far from the current
                // range, and the range is rebuilt from scratch below.
                this._RemoveAllChild();
                // The clip-move handler is detached while the offset is written directly, so
                // _OnClipMove does not run against the old range; it is reattached before the new
                // range is computed.
                this._panel.onClipMove -= new UIPanel.OnClippingMoved(this._OnClipMove);
                this._panel.clipOffset = new Vector2(clipOffset.x, clipOffset.y);
                this._panel.transform.localPosition = this._startPos - (clipOffset - ((Vector3) this._startOffset));
                this._AdjustClip();
                this._panel.onClipMove += new UIPanel.OnClippingMoved(this._OnClipMove);
                this._GetCurRangeIndex(out this._lastStartIdx, out this._lastEndIdx);
                if ((this._lastEndIdx >= this._lastStartIdx) && (this._lastStartIdx > -1))
                {
                    for (int i = this._lastStartIdx; i <= this._lastEndIdx; i++)
                    {
                        this._AddChild(i);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces both callbacks rather than adding to them. The template comes from the
        /// argument, else the first existing child; the panel comes from GetComponentInParentEx and
        /// the scroll view from the panel's object. _Reset then captures the starting geometry.
        /// </summary>
        public void Init(Action<GameObject, int> refreshDelegate = null, GameObject childPrefab = null, Func<int, Bounds> calculateBounds = null)
        {
            this._onRefreshChild = null;
            this._onRefreshChild = (Action<GameObject, int>) Delegate.Combine(this._onRefreshChild, refreshDelegate);
            this._calculateBounds = null;
            if (calculateBounds != null)
            {
                this._calculateBounds = (Func<int, Bounds>) Delegate.Combine(this._calculateBounds, calculateBounds);
            }
            if (null != childPrefab)
            {
                this._childTemplete = childPrefab;
            }
            else if (base.transform.childCount > 0)
            {
                this._childTemplete = base.transform.GetChild(0).gameObject;
            }
            else
            {
                global::Console.Error.WriteLine("UITable{0} has no child.", new object[] { base.transform.name });
            }
            if (null == this._panel)
            {
                this._panel = base.gameObject.GetComponentInParentEx<UIPanel>();
            }
            if (null == this._scrollView)
            {
                this._scrollView = this._panel.GetComponent(typeof(UIScrollView)) as UIScrollView;
            }
            this._panel.onClipMove += new UIPanel.OnClippingMoved(this._OnClipMove);
            this._scrollView.onDragFinished += new UIScrollView.OnDragNotification(this._OnDragFinished);
            this._Reset();
        }

        /// <summary>
        /// Hidden children stay parented here for reuse by _GetChild.
        /// </summary>
        private void _HideChild(GameObject child)
        {
            child.SetActive(false);
            this.childStack.Push(child);
        }

        /// <summary>
        /// An empty list or content shorter than the view counts as at the bottom. Otherwise it is
        /// at the bottom when the clip offset is within half the last row's height of bottomClipY.
        /// Example: bottomClipY -200, last row height 40, offset -185: -200 &gt; -205, so true.
        /// </summary>
        public bool IsBottom()
        {
            bool atBottom = true;
            if (this._itemList.Count > 0)
            {
                TableItem item = this._itemList[0];
                TableItem lastItem = this._itemList[this._itemList.Count - 1];
                float bottomClipY = (((this._startOffset.y - (item.position.y - (lastItem.position.y + lastItem.bounds.min.y))) + this._panel.baseClipRegion.w) - (this._panel.clipSoftness.y * 2f)) - item.bounds.max.y;
                if (bottomClipY > this._startOffset.y)
                {
                    atBottom = true;
                }
                else if (bottomClipY > (this._panel.clipOffset.y - lastItem.bounds.extents.y))
                {
                    atBottom = true;
                }
                else
                {
                    atBottom = false;
                }
            }
            return atBottom;
        }

        /// <summary>
        /// True when the row's top is below the visible bottom less the border; the visible band
        /// moves down as the clip offset y drops below the start. Example: top 100, start 0, offset
        /// -50, clip height 300, border 10 give a visible bottom of -260.
        /// </summary>
        private bool _IsLessRange(TableItem item)
        {
            float itemTop = item.position.y + item.bounds.max.y;
            float visibleBottom = ((this._topPos.y - (this._startOffset.y - this._panel.clipOffset.y)) - this._panel.baseClipRegion.w) - this._clipEmptyBorder;
            return (itemTop < visibleBottom);
        }

        /// <summary>
        /// True when the row's bottom is above the visible top plus the border; with the numbers
        /// above the visible top is 60.
        /// </summary>
        private bool _IsMoreRange(TableItem item)
        {
            float itemBottom = item.position.y + item.bounds.min.y;
            float visibleTop = (this._topPos.y - (this._startOffset.y - this._panel.clipOffset.y)) + this._clipEmptyBorder;
            return (itemBottom > visibleTop);
        }

        private bool IsInRange(TableItem item)
        {
            return !this._IsLessRange(item) && !this._IsMoreRange(item);
        }

        /// <summary>
        /// Runs on every clip movement from scrolling and applies only the incremental refresh.
        /// </summary>
        private void _OnClipMove(UIPanel movePanel)
        {
            if (null != this._panel)
            {
                this._RefreshCurView(false);
            }
        }

        /// <summary>
        /// After a drag, every shown row outside the current range is returned to the pool,
        /// including leftovers _RefreshCurView skips. Iterates backwards because _RemoveChild
        /// removes from _showItemList.
        /// </summary>
        private void _OnDragFinished()
        {
            int startIdx;
            int endIdx;
            this._GetCurRangeIndex(out startIdx, out endIdx);
            if ((startIdx != -1) || (endIdx != -1))
            {
                for (int i = this._showItemList.Count - 1; i >= 0; i--)
                {
                    TableItem item = this._showItemList[i];
                    if ((item.index < startIdx) || (item.index > endIdx))
                    {
                        this._RemoveChild(item);
                    }
                }
            }
            if (this._onDragFinished != null)
            {
                this._onDragFinished();
            }
        }

        /// <summary>
        /// Recreates every child in view so the refresh callback runs again for each row.
        /// </summary>
        public void Refresh()
        {
            this._RefreshCurView(true);
        }

        /// <summary>
        /// Compares the new range with the last one, hiding rows that left and creating rows that
        /// entered; with refreshAll it hides the whole last range and recreates the new one.
        /// Example: last 3..7, new 5..9 hides 3 and 4 and adds 8 and 9.
        /// </summary>
        private void _RefreshCurView(bool refreshAll = false)
        {
            int startIdx;
            int endIdx;
            this._GetCurRangeIndex(out startIdx, out endIdx);
            // Nothing visible leaves the existing children and stored range as they are.
            if ((startIdx == -1) && (endIdx == -1))
            {
                return;
            }
            if (refreshAll)
            {
                for (int j = this._lastStartIdx; j <= this._lastEndIdx; j++)
                {
                    this._RemoveChild(j);
                }
                for (int k = startIdx; k <= endIdx; k++)
                {
                    this._AddChild(k);
                }
            }
            else
            {
                // Trimming from the top is skipped when the last range reached the final row, and
                // trimming from the bottom when it started at row 0; such leftovers are pruned in
                // _OnDragFinished.
                if (((startIdx > this._lastStartIdx) && (this._lastStartIdx != -1)) && (this._lastEndIdx != (this._itemList.Count - 1)))
                {
                    for (int i = this._lastStartIdx; i < startIdx; i++)
                    {
                        this._RemoveChild(i);
                    }
                }
                if (((endIdx < this._lastEndIdx) && (this._lastEndIdx != -1)) && (this._lastStartIdx != 0))
                {
                    for (int m = this._lastEndIdx; m > endIdx; m--)
                    {
                        this._RemoveChild(m);
                    }
                }
                if (endIdx > this._lastEndIdx)
                {
                    // With no previous range (_lastEndIdx -1) this adds from row 0 up to the new
                    // end.
                    for (int n = this._lastEndIdx + 1; n < (endIdx + 1); n++)
                    {
                        this._AddChild(n);
                    }
                }
                if (startIdx < this._lastStartIdx)
                {
                    for (int idx = this._lastStartIdx - 1; idx >= startIdx; idx--)
                    {
                        this._AddChild(idx);
                    }
                }
            }
            // The stored range is what the next incremental refresh diffs against.
            this._lastStartIdx = startIdx;
            this._lastEndIdx = endIdx;
        }

        /// <summary>
        /// Hides the removed row's child, then renumbers and re-chains every later row, moving
        /// their live children and names to match. The stored end drops by one to follow the
        /// shorter list before refreshing; if the view was at the bottom beforehand it scrolls back
        /// there.
        /// </summary>
        public void RemoveIndex(int index)
        {
            if (index < this._itemList.Count)
            {
                bool wasAtBottom = this.IsBottom();
                GameObject b = this._itemList[index].go;
                if (null != b)
                {
                    this._RemoveChild(index);
                }
                this._itemList.RemoveAt(index);
                for (int i = index; i < this._itemList.Count; i++)
                {
                    TableItem item = this._itemList[i];
                    item.index = i;
                    this._RepositionItem(i);
                    if (null != item.go)
                    {
                        item.go.transform.localPosition = item.position;
                        item.go.name = item.index.ToString();
                    }
                }
                if (this._lastEndIdx > 0)
                {
                    this._lastEndIdx--;
                }
                this._RefreshCurView(false);
                this._scrollView.RestrictWithinBounds(true);
                if (wasAtBottom)
                {
                    this.GoToBottom();
                }
            }
        }

        /// <summary>
        /// Re-measures one row, which re-chains it and every row after it, then rebuilds all
        /// visible children at their new positions and clamps the clip to the new content height.
        /// </summary>
        public void ResizeItem(int index)
        {
            if ((this._itemList.Count > index) && (index > -1))
            {
                TableItem item = this._itemList[index];
                this._ResetBound(item);
                this._RemoveAllChild();
                this._GetCurRangeIndex(out this._lastStartIdx, out this._lastEndIdx);
                if ((this._lastEndIdx >= this._lastStartIdx) && (this._lastStartIdx > -1))
                {
                    for (int i = this._lastStartIdx; i <= this._lastEndIdx; i++)
                    {
                        this._AddChild(i);
                    }
                }
                this._AdjustClip();
            }
        }

        /// <summary>
        /// Restores the captured start offset and panel position, refreshes the view there, and
        /// then resets the scroll view's own position.
        /// </summary>
        public void Reposition()
        {
            this._panel.clipOffset = this._startOffset;
            this._panel.transform.localPosition = this._startPos;
            this._RefreshCurView(false);
            this._scrollView.ResetPosition();
        }

        /// <summary>
        /// Rebuilds the list with count rows, each measured in order through AddItem so positions
        /// chain from the top, then creates children for the visible range, clamps the clip and
        /// resets the scroll view.
        /// </summary>
        public void ResetAllItem(int count)
        {
            this._RemoveAllChild();
            this._itemList.Clear();
            for (int i = 0; i < count; i++)
            {
                this.AddItem();
            }
            this._GetCurRangeIndex(out this._lastStartIdx, out this._lastEndIdx);
            if ((this._lastEndIdx >= this._lastStartIdx) && (this._lastStartIdx > -1))
            {
                for (int j = this._lastStartIdx; j <= this._lastEndIdx; j++)
                {
                    this._AddChild(j);
                }
            }
            this._AdjustClip();
            this._scrollView.ResetPosition();
            this._scrollView.UpdatePosition();
        }

        /// <summary>
        /// Animates the panel with SpringPanel at strength 15 rather than jumping. Nothing happens
        /// when content is shorter than the view or the offset is above the start; the target y
        /// comes from the clamped offset plus the last row's height.
        /// </summary>
        public void SmoothToBottom()
        {
            if (this._itemList.Count > 0)
            {
                TableItem item = this._itemList[0];
                TableItem lastItem = this._itemList[this._itemList.Count - 1];
                float bottomClipY = (((this._startOffset.y - (item.position.y - (lastItem.position.y + lastItem.bounds.min.y))) + this._panel.baseClipRegion.w) - (this._panel.clipSoftness.y * 2f)) - item.bounds.max.y;
                Vector3 clipOffset = (Vector3) this._panel.clipOffset;
                if (bottomClipY > this._startOffset.y)
                {
                    return;
                }
                if (clipOffset.y < bottomClipY)
                {
                    clipOffset = new Vector3(this._startOffset.x, bottomClipY, lastItem.position.z);
                }
                else if (clipOffset.y > this._startOffset.y)
                {
                    return;
                }
                Vector3 pos = (this._startPos - (clipOffset - ((Vector3) this._startOffset))) + new Vector3(0f, lastItem.bounds.size.y, 0f);
                SpringPanel.Begin(this._panel.gameObject, new Vector3(this._panel.transform.localPosition.x, pos.y, this._panel.transform.localPosition.z), 15f);
            }
        }

        /// <summary>
        /// Indices are copied first because each _RemoveChild call removes from _showItemList,
        /// which would disturb iterating it directly.
        /// </summary>
        private void _RemoveAllChild()
        {
            var indexes = new List<int>();
            for (int i = 0; i < this._showItemList.Count; i++)
            {
                indexes.Add(this._showItemList[i].index);
            }
            for (int j = 0; j < indexes.Count; j++)
            {
                this._RemoveChild(indexes[j]);
            }
        }

        /// <summary>
        /// Indices past the end are ignored.
        /// </summary>
        private void _RemoveChild(int idx)
        {
            if (this._itemList.Count > idx)
            {
                TableItem item = this._itemList[idx];
                this._RemoveChild(item);
            }
        }

        /// <summary>
        /// Clearing go marks the row as not shown, which lets _AddChild create it again later.
        /// </summary>
        private void _RemoveChild(TableItem item)
        {
            if ((item != null) && (null != item.go))
            {
                this._HideChild(item.go);
                item.go = null;
                this._showItemList.Remove(item);
            }
        }

        /// <summary>
        /// Row 0 is placed so its bounds' top-left meets _topPos; each later row keeps the previous
        /// x and puts its top on the previous row's bottom. Example: previous y -20 with min.y -15,
        /// current max.y 10 gives -20 - (15 + 10) = -45. Rows must be redone in ascending order
        /// since each reads the previous position.
        /// </summary>
        private void _RepositionItem(int index)
        {
            if (index > -1)
            {
                TableItem item;
                if (index == 0)
                {
                    this._itemList[index].position = this._topPos - new Vector3(this._itemList[index].bounds.min.x, this._itemList[index].bounds.max.y);
                }
                else
                {
                    item = this._itemList[index - 1];
                    this._itemList[index].position = item.position - new Vector3(0f, (-item.bounds.min.y + this._itemList[index].bounds.max.y));
                }
            }
        }

        /// <summary>
        /// Bounds come from the callback, or from filling a pooled child for this index, measuring
        /// its widgets relative to the child, scaling by its local scale and returning it to the
        /// pool. Every row from this index on is re-chained since later positions depend on this
        /// row's height.
        /// </summary>
        private void _ResetBound(TableItem item)
        {
            Bounds b;
            if (this._calculateBounds != null)
            {
                b = this._calculateBounds(item.index);
            }
            else
            {
                GameObject child = this._GetChild();
                this._onRefreshChild(child, item.index);
                b = NGUIMath.CalculateRelativeWidgetBounds(child.transform);
                Vector3 localScale = child.transform.localScale;
                b.min = Vector3.Scale(b.min, localScale);
                b.max = Vector3.Scale(b.max, localScale);
                this._HideChild(child);
            }
            item.bounds = b;
            int index = item.index;
            for (int i = index; i < this._itemList.Count; i++)
            {
                this._RepositionItem(i);
            }
        }

        /// <summary>
        /// Captures the starting clip offset and panel position and computes _topPos as the clip
        /// region's top-left, inset by the softness, in this table's local space. All existing
        /// children, the template included, are hidden and the pool is emptied.
        /// </summary>
        private void _Reset()
        {
            this._scrollView.ResetPosition();
            this._startOffset = this._panel.clipOffset;
            this._startPos = this._panel.transform.localPosition;
            Vector4 baseClipRegion = this._panel.baseClipRegion;
            // baseClipRegion holds centre x, y and size z, w, so centre minus half width and
            // centre plus half height give the left and top edges.
            Vector2 clipTopLeft = new Vector2(((baseClipRegion.x - (this._panel.baseClipRegion.z / 2f)) - this._panel.clipOffset.x) + this._panel.clipSoftness.x, ((this._panel.baseClipRegion.y + (this._panel.baseClipRegion.w / 2f)) + this._panel.clipOffset.y) - this._panel.clipSoftness.y);
            this._topPos = new Vector3(clipTopLeft.x - base.transform.localPosition.x, clipTopLeft.y - base.transform.localPosition.y, 0f);
            this.childStack.Clear();
            for (int i = 0; i < base.transform.childCount; i++)
            {
                base.transform.GetChild(i).SetActiveEx(false);
            }
            this._childTemplete.SetActiveEx(false);
            this._lastStartIdx = -1;
            this._lastEndIdx = -1;
        }

        /// <summary>
        /// Destroys live and pooled objects and detaches both handlers; only Init attaches them
        /// again.
        /// </summary>
        public void Release()
        {
            for (int i = 0; i < this._showItemList.Count; i++)
            {
                if (null != this._showItemList[i].go)
                {
                    UnityEngine.Object.Destroy(this._showItemList[i].go);
                }
            }
            this._showItemList.Clear();
            while (this.childStack.Count > 0)
            {
                GameObject child = this.childStack.Pop();
                if (null != child)
                {
                    UnityEngine.Object.Destroy(child);
                }
            }
            if (null != this._panel)
            {
                this._panel.onClipMove -= new UIPanel.OnClippingMoved(this._OnClipMove);
            }
            if (null != this._scrollView)
            {
                this._scrollView.onDragFinished -= new UIScrollView.OnDragNotification(this._OnDragFinished);
            }
            this._itemList.Clear();
        }

        /// <summary>
        /// Only affects children created afterwards; pooled and live children keep the old
        /// template.
        /// </summary>
        public void SetChildPrefab(GameObject go)
        {
            this._childTemplete = go;
        }

        /// <summary>
        /// Per-row record: index mirrors its slot in _itemList, bounds are relative to position,
        /// position is in this table's local space, and go is null while the row has no child.
        /// </summary>
        private class TableItem
        {
            public int index;
            public Bounds bounds;
            public Vector3 position;
            public GameObject go;
        }
    }
}
