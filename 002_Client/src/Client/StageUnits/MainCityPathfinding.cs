/*
 * Lua-facing wrapper that moves a main-city character to one destination at a time, using a
 * MoveHelper that it creates lazily and disposes when the move ends or is stopped.
 */
using UnityEngine;
using Unique.Navigation;

namespace Client.StageUnits
{
	[Lua.Wrappable]
	public class MainCityPathfinding
	{
		/// <summary>移动目的地</summary>
		private Vector3 _destination;
		private MoveHelper _moveHelper;
		/// <summary>移动角色</summary>
		private Client.Character.Character _owner;

		public MainCityPathfinding(Character.Character owner)
		{
			_owner = owner;
		}

		/// <summary>开始移动</summary>
		public void Start(Vector3 position)
		{
			// A running helper is reused, so calling Start again only retargets. The destination
			// is first snapped by NavUtility.FixPoint.
			_moveHelper = _moveHelper ?? MoveHelper.Create(_owner);
			_destination = NavUtility.FixPoint(position, 0.5f, 2f);
		}

		public void Stop()
		{
			if (_moveHelper != null)
				_moveHelper.Dispose();
			_moveHelper = null;
			_destination = Vector3.zero;
		}

		/// <summary>
		/// 更新寻路
		/// </summary>
		/// <param name="deltaTime"></param>
		/// <returns>0未在寻路，1寻路已经完成，-1正在寻路</returns>
		public int Update(float deltaTime)
		{
			if (_moveHelper == null)
				return 0;

			// MoveHelper.Update also returns true when it detects a block, so a result of 1 covers
			// both arriving and getting stuck. A character that cannot move keeps returning -1.
			if (_moveHelper.Update(deltaTime, _destination, 0.25f))
			{
				_moveHelper.Dispose();
				_moveHelper = null;
				return 1;
			}

			return -1;
		}

		public bool IsMoving
		{
			get { return _moveHelper != null; }
		}
	}
}
