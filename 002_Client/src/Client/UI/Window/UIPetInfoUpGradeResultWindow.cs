/*
 * Shows the outcome of a pet gradation upgrade. It listens to the host pets info's
 * UpgradeGradationRe event and keeps a response only when ret is 1. CouldOpen sets a separate
 * flag, and Tick builds the panel once both are present, in either order, then clears both. The
 * top half shows the pet twice, with the left label one gradation lower. The bottom half lists
 * each non-rating stat whose value differs between the pet looked up by id and the manager's
 * temporary pet info, cloning extra rows from the first grid child when needed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;
using Client.Stock;
using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIPetInfoUpGradeResultWindow : UIWindow<UIPetInfoUpGradeResultWindow, UIPetInfoUpGradeResultController>
	{
		#region 变量

		private HostPlayerPetsInfo _hostPlayerPetsInfo;
		private UIEventRegister _register;

		private bool _couldOpen;

		private UpgradeGradationRe _bean;
			
		private Transform _panel;
		
		/// <summary>
		/// Two slots each: index 0 is bound to TopLeft1 and index 1 to TopLeft2.
		/// </summary>
		private UITextureDisplay[] _petHeadDisplay;
		private UISprite[] _petStarSprite;
		private UILabel[] _petGradationLabel;

		private List<UIPetUpStat> _compareList;
		
		private UIGrid _grid;
		private bool _needReposition;

		#endregion

		public UIPetInfoUpGradeResultWindow()
		{
			
			_register = new UIEventRegister();

			_petHeadDisplay = new UITextureDisplay[2];
			_petStarSprite = new UISprite[2];
			_petGradationLabel = new UILabel[2];

			_compareList = new List<UIPetUpStat>();
		}

		protected override void _InitialiseImpl()
		{
			base._InitialiseImpl();
			
			_hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
			
			_panel = _transform.DeepFindEx("Panel");
			// The panel starts hidden and is only activated by _Refresh, so nothing shows until a
			// response and CouldOpen have both arrived.
			_panel.SetActiveEx(false);
			
			_InitTop();
			_InitBottom();
			
			UISprite buttonBg = UITools.InitSprite( "FullScreen" , _transform, true);
			_register.onClick( buttonBg, _OnClickButtonExit);
			
			// This is removed in _DisposeImpl. Until then, responses are kept even while the
			// window is hidden.
			_hostPlayerPetsInfo.OnUpgradeGradationRe += _HandleUpgradeGradationRe;
		}

		protected override void _DisposeImpl()
		{
			base._DisposeImpl();
			_grid = null;
			_hostPlayerPetsInfo.OnUpgradeGradationRe -= _HandleUpgradeGradationRe;
			// Clearing the temporary pet here means a later comparison in _SetBottom cannot use
			// this pet.
			PlayerPetsInfoManager.Instance.SetTempSinglePetInfo( null );
		}

		protected override void _OnShowImpl()
		{
			base._OnShowImpl();
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
		}

		public void Tick(float deltaTime)
		{
			if (_couldOpen && _bean != null)
			{
				_Refresh();
				_couldOpen = false;
				_bean = null;
			}
		}

		public void CouldOpen()
		{
			_couldOpen = true;
		}

		#region Base

		private void _Refresh()
		{
			// The pet is looked up by the id carried in the response, not by the focused pet.
			SinglePetInfo singlePetInfo = _hostPlayerPetsInfo.GetSinglePetInfo(_bean.petId);
			_SetTop(singlePetInfo);
			_SetBottom(singlePetInfo);
			_panel.SetActiveEx(true);
		}

		private void _HandleUpgradeGradationRe(HostPlayerPetsInfo obj, IBean arg)
		{
			UpgradeGradationRe bean = (arg as UpgradeGradationRe);
			if (bean.ret == 1)
			{
				_bean = bean;
			}
		}
	
		#endregion


		#region 上半部分

		private void _InitTop()
		{
			for (int i = 0; i < 2; i++)
			{
				Transform transform = _transform.DeepFindEx("TopLeft" + (i + 1) );
				
				UITexture texture = UITools.InitTexture( "TexturePetHead", transform, true);
				_petHeadDisplay[i] = new UITextureDisplay(texture);
				
				_petStarSprite[i] = UITools.InitSprite( "SpriteStarBg", transform, true);

				_petGradationLabel[i] = UITools.InitLabel( "LabelName", transform, true);
			}
		}

		private void _SetTop( SinglePetInfo singlePetInfo )
		{
			for (int i = 0; i < 2; i++)
			{
				_petHeadDisplay[i].Clear();
				_petHeadDisplay[i].LoadEx(singlePetInfo.resourceTemplate.icon_texture_path, singlePetInfo.quality , !singlePetInfo.Owned);
				
				_petStarSprite[i].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));

				_petGradationLabel[i].SetTextEx(singlePetInfo.PetBBName + singlePetInfo.PetBBGradation);
			}

			// Both slots first get the current pet's icon, stars and label; then the left label is
			// rebuilt. For example, at gradation 3 the right label uses PetBBGradation while the
			// left uses the gradation string for 2.
			string preGradation =UIPetUtility.GetPetBBGradation(singlePetInfo.Detail.gradation - 1);
			_petGradationLabel[0].SetTextEx(singlePetInfo.PetBBName + preGradation);
		}
		
		#endregion

		#region 下半部分

		private void _InitBottom()
		{
			_grid = _transform.DeepFindEx("Grid").GetComponentEx<UIGrid>();
			// Each existing grid child gets one UIPetUpStat; more rows are cloned on demand in
			// _SetBottom.
			List<Transform> childList = _grid.GetChildList();	
			for (int i = 0; i < childList.Count; i++)
			{
				_compareList.Add(new UIPetUpStat(childList[i]));
			}
		}

		private void _SetBottom( SinglePetInfo singlePetInfo )
		{
			PetBaseData beforePetBaseData = _GetPetBaseData(singlePetInfo);
			
			SinglePetInfo singlePetInfoAfter = PlayerPetsInfoManager.Instance.TempSinglePetInfo;
			// Without a temporary pet there is nothing to compare, so the rows keep their previous
			// state, although _Refresh still activates the panel.
			if (singlePetInfoAfter == null)
			{
				return;
			}
			PetBaseData afterPetBaseData = _GetPetBaseData(singlePetInfoAfter);
			
			List<int> needCompare = new List<int>();
			int statMaxCount = 1027;
			// Walks stat type values upward from 1, skipping rating stats, and records each one
			// whose before and after values differ.
			for (int i = 0; i < statMaxCount - 1; i++)
			{
				int e = i + 1;
				if (PetStatUtility.IsRating((EquipStatType)e))
				{
					continue;
				}
				
				float valueBefore = beforePetBaseData.GetStatValue((EquipStatType)e);
				float valueAfter = afterPetBaseData.GetStatValue((EquipStatType)e);
				if (valueBefore != valueAfter)
				{
					if (i >= _compareList.Count)
					{
						_CloneCell();
					}
					needCompare.Add(e);
				}
			}
			
			// index holds the last filled row and stays -1 when no stat changed, so every row is
			// closed. For example, three changed stats fill rows 0 to 2 and close rows 3 onward.
			int index = -1;
			for (int i = 0; i < needCompare.Count; i++)
			{
				float before = beforePetBaseData.GetStatValue((EquipStatType)needCompare[i]);
				float after = afterPetBaseData.GetStatValue((EquipStatType)needCompare[i]);
				string statName = UIPetUtility.GetPetStatName((EquipStatType)needCompare[i]);
				
				_compareList[i].SetPropertyName(statName);
				_compareList[i].SetCompareNum(before,after,false);
				_compareList[i].Open();
				
				index = i;
			}
			
			for (int i = index + 1; i < _compareList.Count; i++)
			{
				_compareList[i].Close();
			}

			// The grid is repositioned only after a clone was added, and the flag is cleared so
			// later refreshes skip it.
			if (_needReposition)
			{
				_grid.Reposition();
				_needReposition = false;
			}
		}

		private static PetBaseData _GetPetBaseData( SinglePetInfo singlePetInfo )
		{
			
			// The pet's team is found from its id, and the player, the pet and the team together
			// feed PetStatUtility.GetPetBaseData.
			HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
				PlayerPetsInfo hostPetsInfo = playerInfo.Pets;
				int petTeamId =  hostPetsInfo.GetTeamIdByPetId( singlePetInfo.PetId );
				PetTeamInfo petTeamInfo = hostPetsInfo.GetPetTeamInfo( petTeamId );

			return PetStatUtility.GetPetBaseData( singlePetInfo, playerInfo, petTeamInfo );
		}

		private void _CloneCell()
		{
			// The first grid child acts as the template. The clone takes its parent, local
			// position and scale, joins the grid, and gets its own UIPetUpStat.
			Transform trans = _grid.GetChild(0);
			GameObject cloneGameobject = GameObjectCreator.Instantiate<GameObject>( trans.gameObject, "UIPetUpStat");
			Transform cloneTrans = cloneGameobject.transform;
			cloneTrans.parent = trans.parent;
			cloneTrans.localPosition = trans.localPosition;
			cloneTrans.localScale = trans.localScale;
			_grid.AddChild(cloneTrans);
			
			_compareList.Add(new UIPetUpStat(cloneTrans));
			_needReposition = true;
		}
		#endregion


		#region FunctionButton

		private void _OnClickButtonExit(GameObject gameobject)
		{
			// Hides the panel locally and through UIPetDetailLua. _bean and _couldOpen were
			// already cleared when the panel was built.
			_panel.SetActiveEx(false);
			UIPetDetailLua.SwitchUIPetInfoUpGradeResult(false);
		}

		#endregion
		
		

	}
}
