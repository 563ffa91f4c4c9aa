/*
 * Drives the pet rebirth confirmation window: it shows the focused pet before and after rebirth,
 * lists the items and gold the rebirth consumes, and sends the rebirth request when OK is pressed.
 * After OK, a close counter is reset and the rebirth effect plays with the buttons disabled. Tick
 * advances that counter and, once it runs out, marks the result as ready to open. The server reply
 * arrives through the host pets info event and is kept only when its ret is 1. TickResult opens
 * the award view and closes this window only when the counter has finished and a successful reply
 * is stored, in either arrival order.
 */
using System;
using System.Collections.Generic;
using LanraRel.Bean;
using Metadata;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Container = Unique.UIEngine.UIEventRegister;
using Client.Stock;

namespace Client.UI.Window
{
	public class UIPetInfoRebornWindow : UIWindow<UIPetInfoRebornWindow, Controller.UIPetInfoRebornController>
	{
		#region cache
		/// <summary>
		/// Successful rebirth reply waiting for the close counter to finish; cleared once the
		/// result has been shown.
		/// </summary>
		private ReBirthPetRe _bean;
		/// <summary>
		/// Set once when the close counter goes from running to finished; stays set until a stored
		/// reply lets TickResult consume it.
		/// </summary>
		private bool _couldOpen = false;
		#endregion

		private HostPlayerPetsInfo _hostPlayerPetsInfo;
		private SinglePetInfo _singlePetInfo;

		private Container _register;
		private bool _isOpen;

		/// <summary>
		/// Index 0 of each array holds the pet as it is now, index 1 the pet after rebirth;
		/// _InitTop fills both.
		/// </summary>
		private UITextureDisplay[] _petHeadDisplay = new UITextureDisplay[2];
		private UISprite[] _petStarSprite = new UISprite[2];
		private UISprite[] _petCareerSprite = new UISprite[2];
		private UILabel[] _petNameLabel = new UILabel[2];
		private Transform _petRebirthEffect;
		private UIGrid _grid;
		/// <summary>
		/// Set by Refresh and applied in Tick, so a refresh requested while the rebirth counter
		/// runs waits until it finishes.
		/// </summary>
		private bool _needRefresh = false;
		/// <summary>
		/// Set when _CloneCell adds a cell, so the grid repositions once after all the clones of
		/// one refresh.
		/// </summary>
		private bool _needReposite = false;
		private List<UIPetRebirthItem> _itemList = new List<UIPetRebirthItem>();
		/// <summary>
		/// Cost lists for the focused pet, loaded in _SetBottom and set to null on hide.
		/// </summary>
		private List<ItemIdNum> _itemIdNumList;
		private List<Money> _itemMoneyList;
		private Transform _exitLabelTransform;

		private UIButton _OkButton;
		private UIButton _cancelButton;

		/// <summary>
		/// True while the counter was advanced on the last Tick; lets Tick catch the single frame
		/// where it stops running.
		/// </summary>
		private bool _closeCounterEnding = false;
		private Counter _closeCounter = new Counter(1.35f);

		#region Init

		public UIPetInfoRebornWindow() : base()
		{
			_register = new UIEventRegister();
		}

		protected override void _InitialiseImpl()
		{
			base._InitialiseImpl();

			_hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
			_singlePetInfo = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;

			_InitTop();
			_InitBottom();
			_InitDeepBottom();
			UISprite exitButton = UITools.InitSprite("ExitButton", _transform);
			_exitLabelTransform = _transform.DeepFindEx("ExitLabel");
			_register.onClick(exitButton, _OnClickButtonExit);
		}

		protected override void _DisposeImpl()
		{
			base._DisposeImpl();
			_itemList.ForEach(item =>
				{
					item.OnDispose();
				});
		}

		protected override void _OnShowImpl()
		{
			base._OnShowImpl();

			_isOpen = true;
			_Refresh();

			// Puts the counter straight into its finished state, so exit works and deferred
			// refreshes run until OK resets it.
			_closeCounter.Exceed();

			// Subscribed on show and removed on hide, so repeated show and hide cycles keep at
			// most one subscription.
			_hostPlayerPetsInfo.OnRebirthPetRe += _HandleOnRebirthPetRe;
		}

		protected override void _OnHideImpl()
		{
			base._OnHideImpl();

			_itemIdNumList = null;
			_itemMoneyList = null;
			_isOpen = false;

			_hostPlayerPetsInfo.OnRebirthPetRe -= _HandleOnRebirthPetRe;
		}

		public void Tick(float deltaTime)
		{
			// The deferred refresh runs only while open and with the counter finished, so it never
			// redraws during the rebirth effect.
			if (_isOpen && _needRefresh && _closeCounter.IsExceed())
			{
				_Refresh();
				_needRefresh = false;
			}

			// While the counter runs, each frame adds deltaTime; the first frame after it finishes
			// turns _closeCounterEnding into a one-shot _couldOpen.
			if(_closeCounter.IsNotExceed())
			{
				_closeCounter.Increase(deltaTime);
				_closeCounterEnding = true;
			}
			else if(_closeCounterEnding)
			{

				_couldOpen = true;
				_closeCounterEnding = false;
			}
			
			TickResult(deltaTime);
		}

		/// <summary>
		/// Maps a grid cell index to its cost: indexes below the item count return that item, the
		/// index equal to it returns a gold entry built from the first money value truncated to
		/// int, and anything else returns null. With 3 items and 1 money entry, index 3 gives the
		/// gold entry and index 4 gives null.
		/// </summary>
		public ItemIdNum GetItemIdNum(int index)
		{
			if (index < 0 || index > _itemIdNumList.Count)
			{
				return null;
			}
			if (index == _itemIdNumList.Count)
			{
				if (_itemMoneyList.Count > 0)
				{
					return new ItemIdNum(PetCfg.PetGoldItemId, (int)_itemMoneyList[0].moneyValue);
				}
				else
				{
					return null;
				}
			}

			return _itemIdNumList[index];
		}
        
        public void Refresh()
        {
            _needRefresh = true;
        }

		/// <summary>
		/// Does nothing while the focused pet has no detail, leaving the widgets as they were.
		/// </summary>
		private void _Refresh()
		{
			SinglePetInfo pet = _singlePetInfo;

			PetDetail detail = pet.Detail;

			if (detail == null)
			{
				return;
			}

			_SetTop(_singlePetInfo);
			_SetBottom(pet);
			_SetTrigger();
		}
		#endregion

		#region Top

		private void _InitTop()
		{
			Transform parentTransform = _transform.DeepFindEx("TopGroup");
			// L
			for(int i = 0; i < 2; ++ i)
			{
				Transform itemTransform = parentTransform.DeepFindEx("ItemInfo" + (i + 1).ToString());
				UITexture headTexture = UITools.InitTexture("HeadTexture", itemTransform);
                _petHeadDisplay[i] = new UITextureDisplay(headTexture);
				_petStarSprite[i] = UITools.InitSprite("StarSprite", itemTransform);
				_petCareerSprite[i] = UITools.InitSprite("CareerSprite", itemTransform);
				_petNameLabel[i] = UITools.InitLabel("NameLabel", itemTransform, string.Empty);

			}
			_petRebirthEffect = parentTransform.DeepFindEx("petRebirth_eff");
		}

		/// <summary>
		/// Both slots show the same head texture and career icon; only the name suffix and star
		/// differ. Slot 0 uses the pet's current gradation and star, slot 1 a fixed gradation THREE
		/// with star 0. The rebirth effect is hidden again on each refresh.
		/// </summary>
		private void _SetTop(SinglePetInfo singlePetInfo)
		{
			PetCareerEnum petCareer = (PetCareerEnum)singlePetInfo.Template.pet_career;
			// 职业小图标的spriteName
			string careerName = UIPetUtility.GetPetCareerSpriteName(petCareer);
			// 名字boult文本
			string petNameBBText = UIPetUtility.GetPetBBName(singlePetInfo.PetName, singlePetInfo.quality);
			// 左 -> 进阶前
			for (int i = 0; i < 2; ++ i)
			{
				_petHeadDisplay[i].Clear();	
				_petCareerSprite[i].SetSpriteNameEx(careerName);
				_petHeadDisplay[i].LoadEx(singlePetInfo.resourceTemplate.icon_texture_path, singlePetInfo.quality);
			}

			string petGradationBBText = UIPetUtility.GetPetBBGradation(singlePetInfo.Detail.gradation);

			_petNameLabel[0].SetTextEx(petNameBBText + petGradationBBText);
			_petStarSprite[0].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star));


			// 右 -> 转三
			// 1级  g3 s0
			string rebornGradationBBText = UIPetUtility.GetPetBBGradation(GradationEnum.THREE);

			_petNameLabel[1].SetTextEx(petNameBBText + rebornGradationBBText);
			_petStarSprite[1].SetSpriteNameEx(UIPetUtility.GetPetStarSpriteName(0));

			_petRebirthEffect.SetActiveEx(false);
		}
		#endregion

		#region Bottom

		private void _InitBottom()
		{
			Transform parentTransform = _transform.DeepFindEx("BottomGroup");
			if (parentTransform != null)
			{
				// The grid's existing children become the initial cells; more are cloned later
				// when the cost list needs them.
				_grid = _transform.DeepFindEx("Grid").GetComponentEx<UIGrid>();
				List<Transform> childList = _grid.GetChildList();
				for (int i = 0; i < childList.Count; ++i)
				{
					_itemList.Add(new UIPetRebirthItem(childList[i], this));
				}
			}
		}

		private void _SetBottom(SinglePetInfo singlePetInfo)
		{
            _itemIdNumList = PetRebirthHelper.GetItem(singlePetInfo.PetId);
            _itemMoneyList = PetRebirthHelper.GetMoney(singlePetInfo.PetId);
			_SetGrid();
		}

		/// <summary>
		/// count covers every item plus every money entry. After any cloning, every cell, including
		/// unused ones, gets Refresh with its position index, and the grid is repositioned only if
		/// a clone was added.
		/// </summary>
		private void _SetGrid()
		{
			int total = 0;

			int count = _itemIdNumList.Count + _itemMoneyList.Count; 
			
			for (int i = 0; i < count; ++i)
			{
				
				total += i;
				if (total >= _itemList.Count)
				{
					_CloneCell();
				}
			}

			for (int i = 0; i < _itemList.Count; ++i)
			{
				_itemList[i].Refresh(i);
			}

			if (_needReposite)
			{
				_grid.Reposition();
				_needReposite = false;
			}
		}

		private void _CloneCell()
		{
			// The first child serves as the template, so the grid needs at least one child; the
			// clone takes its parent, local position and scale before being added.
			Transform template = _grid.GetChild(0);
			var go = UnityEngine.GameObjectCreator.Instantiate<GameObject>(template.gameObject, "Clone");
			var cloneTransform = go.transform;
			cloneTransform.parent = template.parent;
			cloneTransform.localPosition = template.localPosition;
			cloneTransform.localScale = template.localScale;
			_grid.AddChild(cloneTransform);

			_itemList.Add(new UIPetRebirthItem(cloneTransform, this));
			_needReposite = true;
		}

		#endregion

		#region DeepBottom

		private void _InitDeepBottom()
		{
			Transform parentTransform = _transform.DeepFindEx("DeepBottomGroup");
			_OkButton = UITools.InitButton("OkButton", parentTransform);
			_cancelButton = UITools.InitButton("CancelButton", parentTransform);

			_register.onClick(_OkButton.transform, "OkButton", _OnClickButtonOK);
			_register.onClick(_cancelButton.transform, "CancelButton", _OnClickButtonCancel);
		}

		private void _SetTrigger()
		{
			// Restores the exit label and both buttons that _OnClickButtonOK hid or disabled.
			_exitLabelTransform.SetActiveEx(true);

			_OkButton.SetButtonEnabledEx(true);
			_cancelButton.SetButtonEnabledEx(true);
		}
		#endregion 

		#region Event

		private void _OnClickButtonOK(GameObject gameobject)
		{
			SinglePetInfo singlePetInfo = _singlePetInfo;

			// Sends the request, then restarts the close counter and blocks exit, OK and cancel
			// until the counter finishes and the reply is handled.
			PlayerPetsInfoManager.Instance.RequestReBirthPet(singlePetInfo.PetId);
			_closeCounter.Reset();
			_petRebirthEffect.SetActiveEx(true);
			_exitLabelTransform.SetActiveEx(false);
			_OkButton.SetButtonEnabledEx(false);
			_cancelButton.SetButtonEnabledEx(false);
		}

		private void _OnClickButtonCancel(GameObject gameobject)
		{
			_OnClickButtonExit(null);
		}

		private void _OnClickButtonExit(GameObject gameobject)
		{
			// Exit and cancel are ignored while the rebirth counter is running.
			if(_closeCounter.IsNotExceed())
				return;
			UIPetDetailLua.SwitchUIPetInfoReborn(false);
		}

		#endregion

		#region 结果接收
		public void TickResult(float deltaTime)
		{
			
			// Both conditions are needed: _couldOpen says the effect has finished and _bean says
			// the server accepted; whichever comes first waits for the other.
			if(_couldOpen && _bean != null)
			{
				
				_RefreshResult();
				_couldOpen = false;
				_bean = null;
			}
		}

		private void _RefreshResult()
		{
			// Uses the cost lists still held from the last refresh, before hide clears them.
			UIPetJumpLuaTools.JumptoAward(_itemIdNumList, _itemMoneyList);

			UIPetDetailLua.SwitchUIPetInfoReborn(false);
		}

		#endregion

		#region Handle
		private void _HandleOnRebirthPetRe(HostPlayerPetsInfo obj, LanraRel.IBean arg)
		{
			ReBirthPetRe bean = arg as ReBirthPetRe;
            // Replies with any other ret are dropped, so _bean stays null and the window stays
            // open after the counter finishes.
            if (bean.ret == 1)
            {
                _bean = bean;
            }

        }
		#endregion
	}
}
