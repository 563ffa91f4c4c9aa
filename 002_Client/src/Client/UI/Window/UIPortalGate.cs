/*
 * One pooled on-screen button for a nearby portal gate. SetPortalGate points a 2D position
 * follower 1.5 units above the gate and labels the button with the target stage name. It also
 * stores the gate ID and the controller, and a click passes that ID back to DoPortal. LateTick
 * keeps the follower tracking, and OnPreRecycle clears it before the item returns to the pool.
 */
using System;
using UnityEngine;
using Unique;
using LuaInterface;
using Lua;
using Client;
using Metadata;
using Client.UI.Window;
using Client.UI.Controller;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIPortalGate : UIWindowBase, IDisposable, IPoolItem
	{
		private UILabel _label;
		private PositionFollowerHelper2D _follower;
		private Client.UI.Controller.UIPortalGateController _controller;
		private int _infoID;
		
		public UIPortalGate()
		{
			_follower = new PositionFollowerHelper2D();
		}
		
		protected override void _InitialiseImpl()
		{
			_RegisterButtonClick(UIPortalGateWindow.Layout.Button,_OnClickButton);
			_label = _GetControlByResourceID<UILabel>(UIPortalGateWindow.Layout.Label);
		}
		
		protected override void _DisposeImpl()
		{
			base._DisposeImpl();
			
			// Disposing destroys the GameObject itself, not just the component's state.
			UnityEngine.Object.Destroy(gameObject);
		}
		
		public void SetPortalGate(UIPortalGateController.PortalInfo info,UIPortalGateController controller)
		{
			_follower.Init(this.transform,info.position + Vector3.up * 1.5f);
			StageTemplate template = MetadataManager.Instance.GetTemplate<StageTemplate>(info.stageID);
			if (template != null)
			{
				_label.SetTextEx(template.Name);
			}
			_infoID = info.id;
			_controller = controller;
		}
		
		public void OnPreRecycle()
		{
			_follower.Clear();
		}
		
		public void LateTick()
		{
			_follower.LateTick();
		}
		
		private void _OnClickButton(GameObject go)
		{
			_controller.DoPortal(_infoID);
		}
	}
}
