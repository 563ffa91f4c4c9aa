using UnityEngine;
using Unique;
using Unique.UIEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

namespace Client.UI.Window
{
	public class UIMoveWidget
	{
		public static float radius_cm = 1;
		Transform _outline;
		Transform _center;

		Vector2 _lastAxisDir;
		Vector2 _lastAxisPos;
		Vector2 _centerHalfSize;

		Vector2 _moveControllerDefaultPosition;
		Camera _uiCamera;

		public UIMoveWidget(Transform outline, Transform center)
		{
			if(outline == null || center == null) return;
			//逻辑部分需要根据UI摄像机得到跟随角色的坐标点
			_outline = outline;
			_center = center;

			_uiCamera = UICameraManager.Instance.GetUICamera((UILayer)_outline.gameObject.layer);
			_outline.parent.position = _uiCamera.ScreenToWorldPoint(Vector3.zero);

			//初始化位置
			this._moveControllerDefaultPosition = new Vector3(180f, 180f, 0);
			_outline.localPosition = _moveControllerDefaultPosition;
			if(_center.parent != _outline)
			{
				_center.parent = _outline;
				_center.localPosition = Vector3.zero;
				_center.localRotation = Quaternion.identity;
				_center.localScale = Vector3.one;
			}
			//受摇杆区域约束圆心位置
			float radius = UIUtility.CMToUI(radius_cm, 0f); 
			_centerHalfSize = new Vector2(radius, radius);

			float joystickRadius = UIUtility.UIToScreen(new Vector2(radius - UIUtility.UIWidth * .5f, 0)).x;
			VirtualJoystick.moveButtonRadius = joystickRadius;

			MBDebugConsole.Instance.AddLog(UIUtility.UIWidth);
			MBDebugConsole.Instance.AddLog(Screen.width);
			MBDebugConsole.Instance.AddLog($"radius {radius} joystickRadius {joystickRadius}");
		}
		public void SetMoveControllerDefaultPosition(Vector3 offset)
		{
			this._moveControllerDefaultPosition = offset;
			_outline.localPosition = _moveControllerDefaultPosition;
		}
		public void SetMoveButtonPos_PC(Vector2 joyStickDir)
		{
			if(_center == null || _outline == null) return;
			_center.localPosition = new Vector2(_centerHalfSize.x * joyStickDir.x, _centerHalfSize.y * joyStickDir.y);
		}

		public void SetMoveButtonPos_Mobile(Vector2 axsDir, Vector2 axisPos)
		{
			if(_center == null || _outline == null) return;
			if(_lastAxisPos != axisPos)
			{
				if(axisPos == Vector2.zero)
				{
					_outline.localPosition = _moveControllerDefaultPosition;
				}
				else
				{					
					_outline.position = _uiCamera.ScreenToWorldPoint(axisPos);
				}
				_lastAxisPos = axisPos;
			}
			if(_lastAxisDir != axsDir)
			{
				if(axsDir == Vector2.zero)
				{
					_center.localPosition = Vector3.zero;	
				}
				else if(axisPos == Vector2.zero)
				{
					_center.localPosition = new Vector2(_centerHalfSize.x * axsDir.x, _centerHalfSize.y * axsDir.y);
				}
				else
				{
					_center.position = _uiCamera.ScreenToWorldPoint(axisPos + axsDir);
				}
				_lastAxisDir = axsDir;
			}
		}
	}
}
