/*
 * Recycles a small pool of cloned rows inside an NGUI scroll panel, so a vertical list of
 * userItemCount entries can scroll while only a screenful plus two rows exist. The constructor
 * measures the panel and the template row and hooks Process to the panel's clip-move event.
 * Refresh then clones the rows and raises OnRefreshCell for each, so the caller fills them. As the
 * panel scrolls, Process moves a row that has left the clip area to the opposite end, gives it the
 * next or previous data index in tranUser, and raises OnRefreshCell again. The pivot decides
 * whether rows stack upward (BottomLeft) or downward (TopLeft), and layers added with
 * AddItemMoveWith are shifted and recycled alongside the rows without data indices.
 */
namespace Unique.UIEngine
{
	using UnityEngine;
	using System;
	using System.Collections.Generic;
	using Unique;
	
	/// <summary>
	///容器类
	/// </summary>
	[Lua.Wrappable]
	public class UIEasyGrid
	{
		/// <summary>
		/// Template row: Inital hides it, and FakeItems clones it under the same parent.
		/// </summary>
		public Transform item = null;
		
		public bool isRestrictWhenBeginMove = false;
		
		private Vector2 itemSize = Vector2.one;
		
		private UIPanel panel = null;
		
		private UIScrollView scrollView = null;
		
		private Vector2 panelSize = Vector2.zero;
		
		/// <summary>
		/// Pooled rows in stacking order: the first element shows the lowest data index and the
		/// last the highest. MoveDownToTop and MoveTopToDown rotate this order, one row at a time.
		/// </summary>
		private List<Transform> cellTran = new List<Transform>();
		
		/// <summary>
		/// Data index currently shown by each pooled row; its keys are exactly the rows in
		/// cellTran.
		/// </summary>
		private Dictionary<Transform,int> tranUser = new Dictionary<Transform, int>(); 
		
		/// <summary>
		/// Clip rectangle in panel space, built from baseClipRegion; row bounds are shifted by
		/// clipOffset before being tested against it.
		/// </summary>
		private Bounds clipBound = new Bounds();
		
		/// <summary>
		/// Total number of data entries; MoveDownToTop refuses to assign an index at or above this
		/// value.
		/// </summary>
		public int userItemCount = 20;
		
		/// <summary>
		/// Data index watched by CheckEndAllVisible; -1 turns that check off.
		/// </summary>
		public int freezeIndex = -1;
		
		/// <summary>
		/// Panel y at the end of the last completed Process pass; the current y minus this value
		/// gives the scroll delta.
		/// </summary>
		private float lastOffset = 0f;
		
		private int fakeCount = 6;
		
		private UICenterOnChild centerCtrl = null;		
		
		private Transform cachTran = null;
		
		/// <summary>
		/// While true, Process returns at once.
		/// </summary>
		private bool isFreeze = false;
		
		private UIWidget.Pivot pivot = UIWidget.Pivot.BottomLeft;
		
		/// <summary>
		/// Clip offset y captured in Inital; ResetClipArea and the TopLeft branch of InitalIndex
		/// place the panel relative to it.
		/// </summary>
		private float oldPanelOffest = 0f;
		
		//通用移动逻辑
		public bool isMoveWith = true;

		Vector2 otherItemSize = Vector2.one;

		int otherFakeCount = 2;

		/// <summary>
		/// One list of clones per AddItemMoveWith call, matched by position to moveFactors.
		/// </summary>
		List<List<Transform>> otherCellTran = new List<List<Transform>>();

		List<float> moveFactors = new List<float>();

		public event Action<int, Transform> OnRefreshCell;

		public event Action OnMoveCurveDone;

		int willMoveTo = 0;

		/// <summary>
		/// 初始化
		/// </summary>
		public UIEasyGrid(Transform tran,Transform itemTran,UIWidget.Pivot pivot)
		{
			cachTran = tran;
			item = itemTran;
			this.pivot = pivot;
			// Inital needs cachTran and item already set, and it returns early if either is null.
			Inital();
		}

		/// <summary>
		/// 刷新
		/// </summary>
		public void Refresh ()
		{
			// Clear destroys the old rows and resets the clip area before FakeItems builds new
			// ones, so OnRefreshCell handlers must be attached before this call.
			Clear();
			FakeItems();
		}
		
		public void RefreshCells()
		{
			// Raises OnRefreshCell again for each pooled row with its current index, without
			// moving any row.
			foreach(var kv in tranUser)
			{
				OnRefreseItem(kv.Value,kv.Key);
			}
		}

		public void InitalIndex(int index,int moveOffset)
		{
			// Only indices at or beyond the pooled row count cause a scroll; smaller indices
			// return with nothing changed.
			if(index < cellTran.Count)
				return ;

			if(pivot == UIWidget.Pivot.BottomLeft)
			{
				// Example: index 10 with rows 100 high gives singleHeight 1000.
				float singleHeight = index * itemSize.y;				
				if(centerCtrl != null)
				{
					centerCtrl.enabled = false;
				}
				// SpringPanel and UICenterOnChild are disabled first, so neither pulls the panel
				// while it is repositioned.
				SpringPanel centerSpring = panel.transform.GetComponent(typeof(SpringPanel)) as SpringPanel;
				if(centerSpring != null)
				{
					centerSpring.enabled = false;
				}
				//初始完数据就滚动显示区域
				panel.transform.localPosition = new Vector3(panel.transform.localPosition.x,panel.transform.localPosition.y - singleHeight + clipBound.center.y,panel.transform.localPosition.z);
				panel.clipOffset = new Vector2(panel.clipOffset.x,panel.clipOffset.y+singleHeight);
				// Each call moves the first row after the last one with the next index. With 6
				// rows showing 0–5, index 10 and moveOffset 2 give 8 moves, so the rows end up
				// showing 8–13, provided userItemCount is at least 14.
				for(int i = 0 ; i < index - moveOffset ;i ++)
				{
					MoveDownToTop(cellTran,itemSize.y);
				}
                if (centerCtrl != null)
                {
                    centerCtrl.enabled = true;
                }
                CenterOnIndex(index);
			}
			else
			{
				float singleHeight = index * itemSize.y;
				if(centerCtrl != null)
				{
					centerCtrl.enabled = false;
				}
				SpringPanel centerSpring = panel.transform.GetComponent(typeof(SpringPanel)) as SpringPanel;
				if(centerSpring != null)
				{
					centerSpring.enabled = false;
				}
				// Unlike the BottomLeft branch, the position here is absolute, computed from
				// oldPanelOffest rather than from the current panel position.
				panel.transform.localPosition = new Vector3(panel.transform.localPosition.x,-oldPanelOffest + singleHeight - clipBound.center.y,panel.transform.localPosition.z);
				panel.clipOffset = new Vector2(panel.clipOffset.x,oldPanelOffest - singleHeight);
				for(int i = 0 ; i < index - moveOffset ;i ++)
				{
					MoveDownToTop(cellTran,itemSize.y);
				}
                if (centerCtrl != null)
                {
                    centerCtrl.enabled = true;
                }
                CenterOnIndex(index);
			}
		}

		public void SetGridCount(int count)
		{
			userItemCount = count;
		}

		public void SetMoveCurve(int maxIndex ,float during)
		{
			// Reuses the panel's UIAnimationCurveMove if it has one and adds one otherwise.
			UIAnimationCurveMove localCurveMove = panel.gameObject.GetComponent(typeof(UIAnimationCurveMove)) as UIAnimationCurveMove;
			if (localCurveMove == null)
			{
                localCurveMove = panel.gameObject.AddComponent<UIAnimationCurveMove>();
            }
            if (localCurveMove != null)
            {
                // Stored so that onMoveCurveDone centers on this index once the move ends.
                willMoveTo = maxIndex;
                // Only the BottomLeft pivot starts a move here.
                if (pivot == UIWidget.Pivot.BottomLeft)
                {
                    float singleHeight = maxIndex * itemSize.y;
                    if (centerCtrl != null)
                    {
                        centerCtrl.enabled = false;
                    }
                    SpringPanel centerSpring = panel.transform.GetComponent(typeof(SpringPanel)) as SpringPanel;
                    if (centerSpring != null)
                    {
                        centerSpring.enabled = false;
                    }
                    Vector3 fromPos = panel.transform.localPosition;
                    // The end position uses the same formula as InitalIndex, but the panel is
                    // animated there and clipOffset is not changed.
                    Vector3 endPos = new Vector3(panel.transform.localPosition.x, panel.transform.localPosition.y - singleHeight + clipBound.center.y, panel.transform.localPosition.z);
                    localCurveMove.onFinished = onMoveCurveDone;
                    localCurveMove.Beginlinear(fromPos, endPos, during);
                }
			}
		}
		
		/// <summary>
		/// Runs when the curve move finishes: it turns centering back on, snaps to willMoveTo, and
		/// then notifies subscribers.
		/// </summary>
		void onMoveCurveDone()
		{
            if (centerCtrl != null)
            {
                centerCtrl.enabled = true;
            }
			CenterOnIndex(willMoveTo);

			if (OnMoveCurveDone != null)
			{
				OnMoveCurveDone();
			}
		}

		public int GetIndexByTransform(Transform tran)
		{
			int rindex = -1;
			if(tranUser.TryGetValue(tran, out rindex))
			{
				return rindex;
			}
			return rindex;
		}
		
		public Transform GetTransformByIndex(int index)
		{
			// Linear scan; returns null when no pooled row currently shows the index, for example
			// when it has scrolled out of the pool.
			foreach(var kv in tranUser)
			{
				if(index == kv.Value)
				{
					return kv.Key;
				}
			}
			return null;
		}
		
		public void CenterOnTransform(Transform tran)
		{
			if(centerCtrl != null)
			{
				centerCtrl.CenterOn(tran);
			}
		}

		/// <summary>
		/// Returns false when there is no UICenterOnChild or the index is not on any pooled row.
		/// </summary>
		public bool CenterOnIndex(int index)
		{
			Transform tran = null;
			tran = GetTransformByIndex(index);
			if(centerCtrl != null && tran != null)
			{
				centerCtrl.CenterOn(tran);
				return true;
			}
			return false;
		}
		
		public void RestrictPanel(bool isRestrict)
		{
			scrollView.restrictWithinPanel = isRestrict;
		}
		
		public void RestrictWhenBeginMove()
		{
			// Drag effect is None while row 0 exists and is at least partly inside the clip area;
			// it is MomentumAndSpring once row 0 is fully outside or no longer pooled.
			Transform tran = GetTransformByIndex(0);
			if(tran != null && !IsOutOfSign(tran,itemSize))
			{
				scrollView.dragEffect = UIScrollView.DragEffect.None;
			}
			else
			{
				scrollView.dragEffect = UIScrollView.DragEffect.MomentumAndSpring;
			}
		}
		
		/// <summary>
		/// 统一移动
		/// </summary>
		/// <param name="tran"></param>
		public void AddItemMoveWith(Transform tran,float moveFactor = 1f)
		{
			// moveFactors and otherCellTran grow together, so the layer's factor and its clones
			// share one position. otherItemSize and otherFakeCount are single fields, so each call
			// overwrites the values used for all layers.
			moveFactors.Add(moveFactor);
			otherItemSize = NGUIMath.CalculateRelativeWidgetBounds(tran).size;
			// Same sizing rule as fakeCount: a 400-high panel with 80-high clones gives 7.
			otherFakeCount = (int)(panelSize.y / otherItemSize.y) + 2;
			List<Transform>  cells = new List<Transform>();
			for(int i = 0 ; i < otherFakeCount ; i++)
			{
				GameObject go = tran.gameObject.Instantiate("EasyGrid");
				go.transform.parent = tran.parent;
				go.transform.localScale = Vector3.one;
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					go.transform.localPosition = new Vector3(0, otherItemSize.y * i ,0);
				}
				else
				{
					go.transform.localPosition = new Vector3(0, -otherItemSize.y * i,0);
				}
				go.SetActive(true);
				go.name = tran.name;
				cells.Add(go.transform);
			}
			otherCellTran.Add(cells);
			// The original is hidden; only the clones are shown and moved.
			tran.SetActiveEx(false);
		}
		
		//初始化
		private void Inital()
		{
			if(item == null || cachTran == null)
				return ;

			// panel, scrollView and centerCtrl are found from cachTran. Every later method relies
			// on panel and scrollView being present.
			panel = cachTran.GetComponentInParent<UIPanel>();
			scrollView = cachTran.GetComponentInParent<UIScrollView>();
			centerCtrl = cachTran.GetComponentInChildren<UICenterOnChild>();
			
			// Row size is the template's widget bounds relative to the panel, and this size sets
			// the spacing of every clone.
			itemSize = NGUIMath.CalculateRelativeWidgetBounds(panel.transform,item,true).size;
			
			panel.onClipMove += Process;
			
			panelSize = new Vector2(panel.baseClipRegion.z,panel.baseClipRegion.w);
			// Enough rows to fill the clip height plus one spare at each end: a 400-high panel
			// with 100-high rows gives 4 + 2 = 6.
			fakeCount = (int)(panelSize.y / itemSize.y) + 2;
			clipBound.center = new Vector2(panel.baseClipRegion.x,panel.baseClipRegion.y);
			clipBound.size = panelSize;
			
			item.gameObject.SetActive(false);

			// This captured clip offset is the baseline that ResetClipArea restores.
			oldPanelOffest = panel.clipOffset.y;
		}
		
		//创建基础的1+临近item
		private void FakeItems ()
		{
			if(item == null)
				return ;

			// Row i is placed i row-heights from the template's parent origin, upward for
			// BottomLeft and downward otherwise. Each row gets data index i and an OnRefreshCell
			// call.
			for(int i = 0 ; i < fakeCount ; i++)
			{
				GameObject go = item.gameObject.Instantiate("EasyGrid");
				go.transform.parent = item.parent;
				go.transform.localScale = Vector3.one;
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					go.transform.localPosition = new Vector3(0, itemSize.y * i ,0);
				}
				else
				{
					go.transform.localPosition = new Vector3(0, -itemSize.y * i,0);
				}
				go.SetActive(true);
				go.name = item.name;
				cellTran.Add(go.transform);
				tranUser.Add(go.transform,i);
				OnRefreseItem(i,go.transform);
			}

			// The scroll view settings are forced on every Refresh.
			scrollView.restrictWithinPanel = true;
			scrollView.dragEffect = UIScrollView.DragEffect.MomentumAndSpring;
			scrollView.maxDragOffset = 10;
		}
		
		/// <summary>
		/// 清除列表
		/// </summary>
		private void Clear()
		{
			foreach(var tran in cellTran)
			{
				// Unity's bool check skips rows that were already destroyed.
				if(tran)
				{
					GameObject.DestroyImmediate(tran.gameObject);
				}
			}
			tranUser.Clear();
			cellTran.Clear();

			// cellTran is empty at this point and Process reads its first element, so isFreeze
			// keeps Process from running while the clip area is moved back.
			isFreeze = true;
			ResetClipArea();
			isFreeze = false;
		}
		
		private void ResetClipArea()
		{
			if(centerCtrl != null)
			{
				centerCtrl.enabled = false;
			}
			SpringPanel centerSpring = panel.transform.GetComponent(typeof(SpringPanel)) as SpringPanel;
			if(centerSpring != null)
			{
				centerSpring.enabled = false;
			}
			// Both the panel position and clipOffset return to the values captured in Inital, with
			// SpringPanel and centering paused as in InitalIndex.
			panel.transform.localPosition = new Vector3(panel.transform.localPosition.x,-(oldPanelOffest + clipBound.center.y),panel.transform.localPosition.z);
			panel.clipOffset = new Vector2(panel.clipOffset.x,oldPanelOffest);	
			if(centerCtrl != null)
			{
				centerCtrl.enabled = true;
			}		
		}
		
		private void Process(UIPanel panel)
		{
			// Ignores calls while frozen. Refresh must already have created rows, because the
			// checks below index into cellTran.
			if(panel == null || isFreeze)
				return ;
			
			// Skips the pass when the first row is wholly beyond one clip edge or the last row is
			// wholly beyond the other. lastOffset then stays unchanged, so the delta keeps growing
			// until a pass runs.
			if(IsBottomToTop() || IsTopToBottom())
			{
				return ;
			}
			
			bool isInAllVisible = CheckEndAllVisible();
			
			float ny = panel.transform.localPosition.y;
			Transform lastOut = null;
			Transform lastMoveOut = null;
			// A positive offset means the panel moved up since the last pass; zero or negative
			// means it moved down or stayed.
			float offset = ny-lastOffset;
			// Count of whole rows scrolled since the last pass in either direction, at least 1.
			int offsetCount = Mathf.Max((int)(Mathf.Abs(offset) / itemSize.y),1);
			if(offset <= 0)
			{
				// With BottomLeft the rows stack upward, so a downward move shows higher indices.
				// Up to offsetCount times, the lowest row is moved above the top, but only if it
				// is the first row found fully outside the clip.
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					for(int i =0 ; i < offsetCount ; i++)
					{
						lastOut = FindDownOutSign(cellTran,itemSize);
						if(lastOut != null && lastOut == cellTran[0])					
							MoveDownToTop(cellTran,itemSize.y);
					}

					if(isMoveWith)
					{
						for(int i = 0 ; i < otherCellTran.Count ; i++)
						{
							// A layer is shifted by offset × factor, so a factor of 0.5 moves it
							// half as far as the panel. Its clones are then recycled at most once
							// per pass and keep no data index.
							MoveOtherTran(offset,otherCellTran[i],moveFactors[i]);
							lastMoveOut = FindDownOutSign(otherCellTran[i],otherItemSize);
							if(lastMoveOut != null && lastMoveOut == otherCellTran[i][0])
								MoveDownToTop(otherCellTran[i],otherItemSize.y,false);
						}
					}
				}
				else if(pivot == UIWidget.Pivot.TopLeft)
				{
					for(int i =0 ; i < offsetCount ; i++)
					{
						lastOut = FindTopOutSign(cellTran,itemSize);
						if(lastOut != null && lastOut == cellTran[cellTran.Count-1])
							MoveTopToDown(cellTran,itemSize.y);
					}

					if(isMoveWith)
					{
						for(int i = 0 ; i < otherCellTran.Count ; i++)
						{
							MoveOtherTran(offset,otherCellTran[i],moveFactors[i]);
							lastMoveOut = FindTopOutSign(otherCellTran[i],otherItemSize);
							if(lastMoveOut != null && lastMoveOut == otherCellTran[i][otherCellTran[i].Count-1])
								MoveTopToDown(otherCellTran[i],otherItemSize.y,false);
						}
					}
				}
			}
			else
			{
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					for(int i =0 ; i < offsetCount ; i++)
					{
						lastOut = FindTopOutSign(cellTran,itemSize);
						if(lastOut != null && lastOut == cellTran[cellTran.Count-1])
							MoveTopToDown(cellTran,itemSize.y);
					}

					if(isMoveWith)
					{
						for(int i = 0 ; i < otherCellTran.Count ; i++)
						{
							MoveOtherTran(offset,otherCellTran[i],moveFactors[i]);
							lastMoveOut = FindTopOutSign(otherCellTran[i],otherItemSize);
							if(lastMoveOut != null && lastMoveOut == otherCellTran[i][otherCellTran[i].Count-1])
								MoveTopToDown(otherCellTran[i],otherItemSize.y,false);
						}
					}
				}
				else if(pivot == UIWidget.Pivot.TopLeft)
				{
					for(int i =0 ; i < offsetCount ; i++)
					{
						lastOut = FindDownOutSign(cellTran,itemSize);
						if(lastOut != null  && lastOut == cellTran[0])
							MoveDownToTop(cellTran,itemSize.y);
					}

					if(isMoveWith)
					{
						for(int i = 0 ; i < otherCellTran.Count ; i++)
						{
							MoveOtherTran(offset,otherCellTran[i],moveFactors[i]);
							lastMoveOut = FindDownOutSign(otherCellTran[i],otherItemSize);
							if(lastMoveOut != null && lastMoveOut == otherCellTran[i][0])
								MoveDownToTop(otherCellTran[i],otherItemSize.y,false);
						}
					}
				}
			}
			// Recording y only after recycling makes the next delta count just the movement that
			// has not yet been handled.
			lastOffset = ny;
			
			// A freeze set by MoveDownToTop or MoveTopToDown at either end of the data is lifted
			// here, so the next scroll pass runs again.
			isFreeze = false;
			
			// The drag restriction is updated only while the freezeIndex row is not fully inside
			// the clip.
			if(isRestrictWhenBeginMove && !isInAllVisible)
			{
				RestrictWhenBeginMove();
			}
		}
		
		/// <summary>
		/// 移动层
		/// </summary>
		/// <param name="delta"></param>
		/// <param name="cells"></param>
		/// <param name="factor"></param>
		private void MoveOtherTran(float delta,List<Transform> cells,float factor)
		{
			for(int i = 0 ; i < cells.Count ; i ++)
			{
				Vector3 pos = cells[i].localPosition;
				// The shift is relative and cumulative, so the layer's position depends on every
				// delta since it was added.
				cells[i].localPosition = new Vector3(pos.x,pos.y + delta*factor,pos.z);
			}
		}
		
		/// <summary>
		/// 是否完全出上边界或者下边界
		/// </summary>
		/// <param name="tran"></param>
		/// <param name="itemSize"></param>
		private bool IsOutOfSign(Transform tran,Vector2 itemSize)
		{
			// Converts the row's world position into panel space and subtracts clipOffset, putting
			// it in the same space as clipBound. Only the y extent is then tested.
			Vector2 pos = panel.transform.InverseTransformPoint(tran.position);
			pos.y -= panel.clipOffset.y;
			pos.x -= panel.clipOffset.x;
			Bounds asb = new Bounds();
			asb.center = pos;
			asb.size = itemSize;
			return IsInVisble(clipBound,asb);			
		}
		
		/// <summary>
		/// 是否完全出上边界或者下边界
		/// </summary>
		/// <param name="outBound"></param>
		/// <param name="inBound"></param>
		private bool IsInVisble(Bounds outBound,Bounds inBound)
		{	
			// True only when the inner box lies entirely above or entirely below the outer box.
			// Example: with a clip spanning y −200..200, a 100-high box centered at 260 spans
			// 210..310 and is out, while one centered at 250 touches the edge and is not.
			if(outBound.min.y > inBound.max.y || outBound.max.y < inBound.min.y)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 检查是否完全in
		/// </summary>
		private bool CheckEndAllVisible()
		{
			// While the freezeIndex row is fully visible, the scroll view gets isLimitMaxDrag set
			// and minDampFactor 0.9. Otherwise isLimitMaxDrag is cleared.
			if(freezeIndex == -1)
				return false;
			
			Transform tran = GetTransformByIndex(freezeIndex);
			if(tran != null && IsAllInSign(tran,itemSize))
			{
				scrollView.isLimitMaxDrag = true;
				scrollView.minDampFactor = 0.9f;
				return true;
			}
			else
			{
				scrollView.isLimitMaxDrag = false;
				return false;
			}
		}
		
		/// <summary>
		/// 是否完全在区域内
		/// </summary>
		/// <param name="tran"></param>
		/// <param name="itemSize"></param>
		private bool IsAllInSign(Transform tran,Vector2 itemSize)
		{
			Vector2 pos = panel.transform.InverseTransformPoint(tran.position);
			pos.y -= panel.clipOffset.y;
			pos.x -= panel.clipOffset.x;			
			Bounds sb = new Bounds();
			sb.center = pos;
			sb.size = itemSize;
			return IsAllVisible(clipBound,sb);
		}
		
		/// <summary>
		/// 是否完全在区域内
		/// </summary>
		/// <param name="outBound"></param>
		/// <param name="inBound"></param>
		private bool IsAllVisible(Bounds outBound,Bounds inBound)
		{			
			// The inequalities are strict, so a row touching a clip edge does not count as fully
			// inside.
			if(outBound.max.y > inBound.max.y && outBound.min.y < inBound.min.y)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 是否已经在区域下
		/// </summary>
		/// <returns></returns>
		private bool IsBottomToTop()
		{
			// Tests the first row: for BottomLeft it must be wholly above the clip top; for
			// TopLeft, wholly below the clip bottom.
			Vector2 pos = panel.transform.InverseTransformPoint(cellTran[0].position);
			pos.y -= panel.clipOffset.y;
			pos.x -= panel.clipOffset.x;
			Bounds asb = new Bounds();
			asb.center = pos;
			asb.size = itemSize;
			
			if(pivot == UIWidget.Pivot.BottomLeft)
			{
				if(clipBound.max.y < asb.min.y)
				{
					return true;
				}
				return false;
			}
			else
			{
				
				if(clipBound.min.y > asb.max.y)
				{
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// 是否已经在区域上
		/// </summary>
		/// <returns></returns>
		private bool IsTopToBottom()
		{
			// Mirror of IsBottomToTop for the last row, tested against the opposite edge.
			Vector2 pos = panel.transform.InverseTransformPoint(cellTran[cellTran.Count-1].position);
			pos.y -= panel.clipOffset.y;
			pos.x -= panel.clipOffset.x;
			Bounds asb = new Bounds();
			asb.center = pos;
			asb.size = itemSize;
			
			if(pivot == UIWidget.Pivot.BottomLeft)
			{			
				return clipBound.min.y > asb.max.y;
			}
			else
			{
				return clipBound.max.y < asb.min.y;
			}
		}
		
		/// <summary>
		/// 下边界外第一个tran
		/// </summary>
		/// <returns></returns>
		private Transform FindDownOutSign(List<Transform> trans,Vector2 size)
		{
			Transform tran = null;
			// Scans from the low-index end and returns the first row fully outside the clip, or
			// null if none is.
			for(int i = 0 ; i < trans.Count ; i++)
			{
				Transform temp = trans[i];
				if(IsOutOfSign(temp,size))
				{
					tran = temp;
					break;
				}
			}
			return tran;
		}
		
		/// <summary>
		/// 上边界外第一个tran
		/// </summary>
		/// <returns></returns>
		private Transform FindTopOutSign(List<Transform> trans,Vector2 size)
		{
			Transform tran = null;
			// Scans from the high-index end.
			for(int i = trans.Count-1 ; i >=0  ; i--)
			{
				Transform temp = trans[i];
				if(IsOutOfSign(temp,size))
				{
					tran = temp;
					break;
				}
			}
			return tran;
		}
		
		
		/// <summary>
		/// 刷新单元
		/// </summary>
		/// <param name="changeIndex"></param>
		/// <param name="tran"></param>
		private void OnRefreseItem(int changeIndex,Transform tran)
		{
			if (OnRefreshCell != null)
			{
				OnRefreshCell(changeIndex,tran);
			}
		}
		
		/// <summary>
		/// 从上往下移动
		/// </summary>
		/// <param name="height"></param>
		private void MoveDownToTop(List<Transform> trans, float height, bool replaceUserIndex = true)
		{
			// Moves the first row one height past the last row and gives it the last row's index +
			// 1. For layer clones, replaceUserIndex is false; they are not in tranUser, so they
			// always move.
			Transform fTran = trans[0];
			int endIndex = trans.Count - 1;
			Transform eTran = trans[endIndex];
			int refresIndex = -1;
			if(tranUser.ContainsKey(eTran))
			{
				refresIndex = tranUser[eTran] + 1;
			}
			
			// At the data end nothing moves: with userItemCount 20 and the last row showing 19,
			// refresIndex 20 sets isFreeze instead.
			if(replaceUserIndex &&  refresIndex >= userItemCount)
			{
				isFreeze = true;				
			}
			else
			{
				Vector3 pos = Vector3.zero;
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					pos = eTran.localPosition + new Vector3(0,height,0);
				}
				else
				{
					pos = eTran.localPosition - new Vector3(0, height,0);
				}
				
				fTran.localPosition = pos;
				trans.RemoveAt(0);
				trans.Add(fTran);

				if(replaceUserIndex)
				{
					tranUser[fTran] = refresIndex;
					OnRefreseItem(refresIndex,fTran);
				}
			}			
		}
		
		/// <summary>
		/// 从下往上移动
		/// </summary>
		/// <param name="height"></param>
		private void MoveTopToDown(List<Transform> trans, float height, bool replaceUserIndex = true)
		{
			// Moves the last row one height before the first row and gives it the first row's
			// index − 1.
			Transform eTran = trans[trans.Count-1];
			Transform fTran = trans[0];
			int refreshIndex = -1;
			if(tranUser.ContainsKey(fTran))
			{
				refreshIndex = tranUser[fTran] - 1;
			}
			
			// At the data start nothing moves: when the first row shows 0, refreshIndex −1 sets
			// isFreeze instead.
			if(replaceUserIndex &&  refreshIndex < 0)
			{
				isFreeze = true;
			}
			else
			{
				Vector3 pos = Vector3.zero;
				if(pivot == UIWidget.Pivot.BottomLeft)
				{
					pos = trans[0].localPosition - new Vector3(0, height,0);
				}
				else
				{
					pos = trans[0].localPosition + new Vector3(0, height,0);
				}
				
				eTran.localPosition = pos;
				trans.RemoveAt(trans.Count-1);
				trans.Insert(0,eTran);

				if(replaceUserIndex)
				{
					tranUser[eTran] = refreshIndex;
					OnRefreseItem(refreshIndex,eTran);
				}
			}
		}
	}
}
