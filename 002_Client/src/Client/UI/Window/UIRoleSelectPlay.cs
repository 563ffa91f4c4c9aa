/*
 * Drives the 3D preview for role selection. The host player and its first pet are fetched once in
 * OnLoadImpl and loaded with the selected role's data. Entries 0 and 1 of the select-role
 * transform config place the player and pet, and entry 2 places the camera. Dragging rotates the
 * player about its y axis. ClearPlayer empties the player, applies the transforms with inSight
 * false and moves every ROLEOTHER unit to negative infinity.
 */
using UnityEngine;

using Metadata;

using Client;
using Client.UI.Controller;
using Client.Character;
using Client.StageUnits;
using Unique.StageUnits;

namespace Client.UI.Window
{
	public class UIRoleSelectPlay : UIRolePlay
	{
		#region Variables
		private HostPlayer _hostPlayer;
		private HostPet _hostPet;

		/// <summary>
		/// Scratch copy of the player's rotation, reread from the player on each drag.
		/// </summary>
		private Vector3 _eulerAngles;
		#endregion

		#region Functions
		#region Load/Dispose
		public UIRoleSelectPlay()
		{
		}

		public override void OnLoadImpl()
		{
			base.OnLoadImpl();

			_hostPlayer = PlayerManager.Instance.GetHostPlayer();
			// Both references are cached once at load, and the SetPlayerInfo overloads check each
			// for null before using it.
			_hostPet = PetManager.Instance.GetHostPet(0);
		}

		public override void OnDisposeImpl()
		{
			base.OnDisposeImpl();
		}
		#endregion

		#region 状态
		public override void OnShowImpl()
		{
			_SetPlayerTransform(true);
			_SetPetTransform(true);
			_SetCameraStay(true);
        }

		public override void OnHideImpl()
		{
		}

		public override void OnSelectPlayer()
		{
			_SetPlayerTransform(true);
			_SetPetTransform(true);
        }

		public override void OnClickPlayer()
		{
		}

		public override void OnDragPlayer(Vector2 delta)
		{
			if (_hostPlayer != null)
			{
				_eulerAngles = _hostPlayer.GetEulerAngles();

				// A horizontal drag becomes yaw at 0.56 degrees per unit of delta.x. Dragging 100
				// units right changes y by -56.
				_eulerAngles = new Vector3(_eulerAngles.x, _eulerAngles.y - delta.x * 0.56f, _eulerAngles.z);
				_hostPlayer.SetEulerAngles(_eulerAngles);
			}
		}
		#endregion

		// -----------------
		public void SetPlayerInfo(long roleId)
		{
			var playInfo = PlayerInfoManager.Instance.GetPlayerInfo(roleId);
			if (playInfo != null)
			{
				if (_hostPlayer != null)
				{
					// 显示主角
					_hostPlayer.SetPlayerInfo(playInfo);
					_hostPlayer.RebuildCharacterData(false);

					if (_hostPet != null)
					{
						// Only the Master-duty pet in slot 0 of the player's pets is loaded into
						// the preview pet.
						var petInfo = playInfo.Pets.GetSinglePetInfo(0, PetDutyEnum.Master);
						_hostPet.SetPetInfo(petInfo, _hostPlayer, null);
						_hostPet.RebuildCharacterData(false);
					}
				}
			}
			else
			{
				Console.Error.WriteLine("No Player Info! Check!!!");
			}
		}

		/// <summary>
		/// Unlike the roleId overload, this one calls Destroy on the preview pet instead of loading
		/// pet data into it.
		/// </summary>
		public override void SetPlayerInfo(PlayerInfo playerInfo)
		{
			if (playerInfo != null)
			{
				if (_hostPlayer != null )
				{
					// 显示主角
					_hostPlayer.SetPlayerInfo(playerInfo);
					_hostPlayer.RebuildCharacterData(false);
				}
				if(_hostPet != null)
				{
					_hostPet.Destroy();
				}
			}
			else
			{
				Console.Error.WriteLine("No Player Info! Check!!!");
			}
		}

		public void ClearPlayer()
		{
			_hostPlayer.SetPlayerInfo(null);
			_SetPlayerTransform(false);
			_SetPetTransform(false);
			_IterateTransformObjects();
		}


		private void _IterateTransformObjects()
		{
			var objectTypes = new System.Collections.Generic.List<int>();
			objectTypes.Add(ObjectType.ROLEOTHER);
			GameStageUnitManager.Instance.IterateTransformObjects(objectTypes, _action);
		}

		private bool _action(Unique.ITransformObject transformObject)
		{
			var battleStageUnit = transformObject as BattleStageUnit;
			// Only objects whose data type is ROLEOTHER are moved out of view. The callback
			// returns true in every case.
			if (battleStageUnit.ObjectData.objectType == ObjectType.ROLEOTHER)
			{
				_SetTransformNegativeInfinity(transformObject);
			}
			return true;
		}

		protected void _SetPetTransform(bool inSight)
		{
			if (null != _createRoleConfig)
			{
				// Entry 1 of the select-role transform config is the pet's placement. The player
				// uses 0 and the camera uses 2.
				Metadata.CreateRoleConfig.TransformConfig transConfig = _createRoleConfig.GetSelectRoleTransformConfig(1);
				_SetTransform(_hostPet, inSight, transConfig);
			}
		}

		protected void _SetPlayerTransform(bool inSight)
		{
			if (null != _createRoleConfig)
			{
				Metadata.CreateRoleConfig.TransformConfig transConfig = _createRoleConfig.GetSelectRoleTransformConfig(0);
				_SetTransform(_hostPlayer, inSight, transConfig);
			}
		}

		protected void _SetCameraStay(bool stay)
		{
			if (null != _createRoleConfig)
			{
				Metadata.CreateRoleConfig.TransformConfig transConfig = _createRoleConfig.GetSelectRoleTransformConfig(2);
				base._SetCameraTransform(stay, transConfig);
			}
		}
		#endregion
	}
}
