/*
 * Drives the pet up-star screen, which compares the current star with the next one, shows piece
 * progress, the gradation requirement and the gold cost, and offers the upgrade button. On show it
 * subscribes to pet-info and gold events and unsubscribes from the same events on hide. Every
 * handler only sets a refresh flag, and Tick redraws when the window is open and the close counter
 * has elapsed. _Refresh computes the three "enough" flags that the bottom area, the trigger button
 * and the click handler read, so it must run before any of them. A successful upgrade click resets
 * two counters. Tick then hides the panel after 0.5 seconds and, after 1 second, opens the result
 * panel and switches this screen off.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Client.Stock;
using Client.UI.Controller;
using LanraRel;
using LanraRel.Bean;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Client.UI.Window
{
	///
	/// 宠物详情 升星界面
	/// 
	public class UIPetInfoUpStarWindow : UIWindow<UIPetInfoUpStarWindow, UIPetInfoUpStarController>
	{
		/// <summary>
		/// Holds the click bindings made during initialisation.
		/// </summary>
		public UIEventRegister Register;

		#region Private

		private       HostPlayerInfo       _hostPlayerInfo;
		private       HostPlayerPetsInfo   _hostPlayerPetsInfo; // 当前主玩家宠物信息
		private       SinglePetInfo        _singlePetInfo;      // 当前宠物
		private       UIPetLocaleConfig    _localeConfig;       // 宠物系统-locale
		private       UIPetsDetailLuaTips  _petLuaTips;         // 宠物详情-lua显示技能Tips  因为能力评分要显示，所以没有用C#直接做
		/// <summary>
		/// Required piece count, cached by _SetPieceProgress for the jump-to-source call.
		/// </summary>
		private       int                  _totalPiecesNum;     // 所需的宠物碎片总数
		/// <summary>
		/// Required minus owned pieces, which is negative when the player has a surplus.
		/// </summary>
		private       int                  _lackPiecesNum;
		private       bool                 _isPieceEnough;      // 是否已经足够合成/升星条件
		private       bool                 _isGradationEnough;  // 是否已经足够合成/升星条件
		private       bool                 _isMoneyEnough;
		/// <summary>
		/// Gold cost of the next star, taken from the upgrade condition in _Refresh.
		/// </summary>
		private       long                 _moneyValue;
		/// <summary>
		/// Set while the close counter is running so that, once it elapses, Tick hides the panel
		/// exactly one time.
		/// </summary>
		private       bool                 _closeCounterEnding;
		/// <summary>
		/// Set while the result counter is running so that the result panel is opened exactly one
		/// time after it elapses.
		/// </summary>
		private       bool                 _resultCounterEnding;

		// 技能信息
		private   UIPetMutate     _uiPetMutate;
		private   PetSkillGroup   _curPetSkillGroup;
		private   PetSkillGroup   _nextPetSkillGroup;
		private   PetSkillGroup   _changePetSkillGroup1;
		private   PetSkillGroup   _changePetSkillGroup2;

		/// <summary>
		/// Set by the event handlers and cleared by Tick after the deferred redraw.
		/// </summary>
		private bool      _needRefresh;

		// 技能列表
		private Transform _transSkill1;
		private UILabel[] _petSkill1;
		private UIButton  _petSkill1Btn;
		private Transform _transSkill2;
		private UILabel[] _petSkill2;
		private UIButton  _petSkill2Btn;

		private UISprite[] _petStarSprite;

		// 上部分的控件
		private UILabel _petFightValue; // 宠物能力评分


		// 中间的进度条
		private UIProgressBar _piecesProgress;
		private UILabel       _piecesLabel;
		private UILabel       _gradeLimitLabel;
		private UILabel       _moneyLabel;
		private UIButton      _addPieceButton;
		private UISprite      _addPieceSprite;
		private UITextureDisplay _pieceIconDisplay;
		private Transform     _piecesFullEffect;

		// 升星触发按钮
		private UIButton  _upgradeButton;
		private UISprite  _upgradeSprite;
		/// <summary>
		/// Resets on an upgrade click, and while it runs both refreshes and the exit button are
		/// held back.
		/// </summary>
		private Counter   _closeCounter;
		private Counter   _resultCounter;
		private bool      _isOpen;

		#endregion
		//---------------------------构造 开始---------------------
		///
		/// 构造
		/// 
		public UIPetInfoUpStarWindow()
		{
			ProtectionRuntime.Initialize();
			Register = new UIEventRegister();
			// Each slot has two labels, where index 0 shows the current star and index 1 shows the
			// star after upgrading.
			_petSkill1   = new UILabel[2];
			_petSkill2   = new UILabel[2];
			// Index 0 holds the current star icon and index 1 holds the next star icon.
			_petStarSprite = new UISprite[2];
			_closeCounter = new Counter(0.5f);//改这个值就是控制动画时间
			_resultCounter = new Counter(1f);
		}

		#region [UIWindow]

		protected override void _InitialiseImpl()
		{
			base._InitialiseImpl();
			
			_localeConfig        = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>(false);
			_hostPlayerPetsInfo  = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
			// The focused pet is read once here, and every later refresh and click works with this
			// same reference.
			_singlePetInfo       = PlayerPetsInfoManager.Instance.FocusSinglePetInfo;
			_hostPlayerInfo      = PlayerInfoManager.Instance.GetHostPlayerInfo();
			_petLuaTips          = new UIPetsDetailLuaTips(_transform);

			_InitRight();
			_InitTop();
			_InitBottom();
			_InitTrigger();
			var exitButton = UITools.InitSprite(EncryptedStrings.Get(121218), _transform);
			Register.onClick(exitButton, _OnClickButtonExit);
		}

		///
		/// 析构 
		/// Unity引擎不提供析构的方法，但是在ClearLoad替换的时候会调用。
		/// 分配过内存的、分配过资源的都要在这里释放
		/// 
		protected override void _DisposeImpl()
		{
			base._DisposeImpl();
			_petLuaTips.Dispose();
		}
		#endregion


		///
		/// 界面显示
		/// 
		protected override void _OnShowImpl()
		{
			base._OnShowImpl();
			// Every pet event and the gold event lead to Refresh, which only marks the screen
			// dirty.
			_hostPlayerPetsInfo.OnSyncPetInfo      += _HandleOnRefresh;
			_hostPlayerPetsInfo.OnEatFish          += _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeLevelRe   += _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeStarRe    += _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeGradationRe += _HandleOnRefresh;// 宠物突破成功
			_hostPlayerPetsInfo.OnUsePiecesRe      += _HandleOnRefresh;
			_hostPlayerPetsInfo.OnRebirthPetRe     += _HandleOnRefresh;
			_hostPlayerInfo.OnMoneyGoldChanged     += _HandleOnMoneyGoldChanged;
			_petLuaTips.Show();
			_isOpen = true;
			// Leaves both counters elapsed on show, so Tick does not start the hide or result
			// sequence by itself.
			_resultCounter.Exceed();
			_closeCounter.Exceed();
			// Redraws immediately rather than waiting for Tick.
			_Refresh();
			_transform.SetActiveEx(true);
		}

		///
		/// 界面关闭
		/// 
		protected override void _OnHideImpl()
		{
			base._OnHideImpl();
			_hostPlayerPetsInfo.OnSyncPetInfo      -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnEatFish          -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeLevelRe   -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeStarRe    -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnUsePiecesRe      -= _HandleOnRefresh;
			_hostPlayerPetsInfo.OnRebirthPetRe     -= _HandleOnRefresh;
			_hostPlayerInfo.OnMoneyGoldChanged     -= _HandleOnMoneyGoldChanged;
			_petLuaTips.Hide();
			_transform.SetActiveEx(false);
			_isOpen = false;
		}

		private void _HidePanel()
		{
			_transform.SetActiveEx(false);
		}

		public void Tick(float deltaTime)
		{
			// Redraws are deferred until the close animation has finished. Events that arrive
			// during the 0.5 seconds after a click are collapsed into one redraw when it ends.
			if (_isOpen &&_needRefresh && _closeCounter.IsExceed())
			{
				_Refresh();
				_needRefresh = false;
			}
			// Detects the end of the close counter: each running tick advances it and marks it,
			// and the first tick after it elapses hides the panel and plays the pet upgrade
			// effect.
			if (_closeCounter.IsNotExceed())
			{
				_closeCounter.Increase(deltaTime);
				_closeCounterEnding = true;
			}
			else if (_closeCounterEnding)
			{
				_HidePanel();
				UIPetDetailLua.PlayPetUpEffect();
				_closeCounterEnding = false;
			}
			// Works the same way for the 1-second result counter: when it ends, the result panel
			// is opened and this screen is switched off.
			if (_resultCounter.IsNotExceed())
			{
				_resultCounter.Increase(deltaTime);
				_resultCounterEnding = true;
			}
			else if (_resultCounterEnding)
			{
				_resultCounterEnding = false;
				UIPetDetailLua.CouldOpenUpStarResult();
				UIPetDetailLua.SwitchUIPetInfoUpStar(false);
			}
		}

		#region [刷新界面]

		///
		/// 刷新
		/// 
		public void Refresh()
		{
			// Does not redraw here. The next Tick performs the redraw once the window is open and
			// the close counter has elapsed.
			_needRefresh = true;
		}

		///
		/// 刷新界面
		/// 
		private void _Refresh()
		{
			var petInfo = _singlePetInfo;
			var petDetail = petInfo.Detail;
			// With no detail the method returns, and the flags and widgets keep the values from
			// the previous refresh.
			if (petDetail == null)
			{
				return;
			}

			// A pet at the maximum star has no next star, so the screen is switched off instead of
			// being drawn.
			if (petDetail.star == PetCfg.PetStarMax) // 满级，则不显示
			{
				UIPetDetailLua.SwitchUIPetInfoUpStar(false);
				return;
			}

			// For example, 30 owned pieces against 30 required counts as enough, while 29 does
			// not.
			_isPieceEnough = petInfo.PiecesNum >= petInfo.UpgradePiecesNum;
			var needStarUpgrade = petDetail.GetUpgradeStarCondition();
			if (needStarUpgrade == null)
			{
				return;
			}
			
			// These three flags must be set before the _Set calls below, because the bottom area,
			// the trigger button and the click handler all read them.
			_isGradationEnough  = petDetail.gradation >= needStarUpgrade.require_gradation;
			_moneyValue         = needStarUpgrade.require_money_value;
			var playerInfo      = PlayerInfoManager.Instance.GetHostPlayerInfo();
			_isMoneyEnough      = playerInfo.MoneyGold >= _moneyValue;

			_SetRight(petInfo);
			_SetTop(petInfo);
			_SetBottom(petInfo);
			_SetTrigger(petInfo);
		}

		/// 
		/// 收到后台信息，称需要刷新界面
		/// 
		private void _HandleOnRefresh(HostPlayerPetsInfo obj, IBean arg)
		{
			Refresh();
		}

		private void _HandleOnMoneyGoldChanged(HostPlayerInfo arg1, long arg2)
		{
			Refresh();
		}

		/// 
		/// 收到后台信息，升星响应
		/// 
		private void _HandleOnRefreshStar(HostPlayerPetsInfo obj, IBean arg)
		{
			var upgradeRe = arg as UpgradeStarRe;
			if (upgradeRe.ret != 1)
			{
				MessageHint.Show(_localeConfig.pet_up_quality_failure1);
				return;
			}
			Refresh();
		}
		#endregion

		#region [右边部分模型 RIGHT]

		///
		/// 初始化右边的宠物模型
		/// 
		private void _InitRight()
		{
			var midTransform = Unique.ExtendedTransform.DeepFindEx(_transform, EncryptedStrings.Get(130122));
			_uiPetMutate = new UIPetMutate(midTransform);
		}

		///
		/// 设置右边的宠物模型
		/// 
		private void _SetRight(SinglePetInfo singlePetInfo)
		{
			var petId = singlePetInfo.PetId;
			// When detail is missing the model is refreshed as star 0.
			var starLvl = singlePetInfo.Detail == null ? 0 : singlePetInfo.Detail.star;
			_uiPetMutate.Refresh(petId, starLvl);
		}
		#endregion

		#region [上方交替显示的区域Top-评分与技能 ]

		///
		/// 初始化上方技能显示区域，
		/// 
		private void _InitTop()
		{
			// Both skill slots look up identically named children under different parents, so the
			// same keys are reused for each slot.
			var topTransform = Unique.ExtendedTransform.DeepFindEx(_transform, EncryptedStrings.Get(130014));
			this._petFightValue   = UITools.InitLabel(EncryptedStrings.Get(127178), topTransform);
			//能力评分
			Transform starTrans = Unique.ExtendedTransform.DeepFindEx(topTransform, string.Empty);
			this._petStarSprite[0] = UITools.InitSprite(EncryptedStrings.Get(139614), starTrans);// 升星前星级图标
			this._petStarSprite[1] = UITools.InitSprite(EncryptedStrings.Get(139658), starTrans);// 升星后星级图标

			var skillTransform = Unique.ExtendedTransform.DeepFindEx(topTransform, EncryptedStrings.Get(127060));

			_transSkill1 = Unique.ExtendedTransform.DeepFindEx(skillTransform, EncryptedStrings.Get(137388));
			this._petSkill1[0] = UITools.InitLabel(EncryptedStrings.Get(139704), _transSkill1);
			this._petSkill1[1] = UITools.InitLabel(EncryptedStrings.Get(139740), _transSkill1);
			Register.onClick(_transSkill1, EncryptedStrings.Get(139778), _OnClickButtonSkill1);

			_transSkill2 = Unique.ExtendedTransform.DeepFindEx(skillTransform, EncryptedStrings.Get(137408));
			this._petSkill2[0] = UITools.InitLabel(EncryptedStrings.Get(139704), _transSkill2);
			this._petSkill2[1] = UITools.InitLabel(EncryptedStrings.Get(139740), _transSkill2);
			Register.onClick(_transSkill2, EncryptedStrings.Get(139778), _OnClickButtonSkill2);
		}

		///
		/// 设置上方技能显示区域 (模拟升星，动态生成升星后的技能)
		/// 
		private void _SetTop(SinglePetInfo singlePetInfo)
		{
			// For a pet at star 3, the groups for stars 3 and 4 are fetched and the star icons
			// show 3 and 4. The two mutate-star groups are cached only for the skill tip buttons.
			var petDetail = singlePetInfo.Detail;
			_curPetSkillGroup = PetSkillHelper.GetPetSkillGroup(_singlePetInfo.PetId, petDetail.star);
			_nextPetSkillGroup = PetSkillHelper.GetPetSkillGroup(_singlePetInfo.PetId, petDetail.star+1);
			_changePetSkillGroup1 = PetSkillHelper.GetPetSkillGroup(singlePetInfo.PetId, PetCfg.PetMutateStar1);
			_changePetSkillGroup2 = PetSkillHelper.GetPetSkillGroup(singlePetInfo.PetId, PetCfg.PetMutateStar2);

			_SetSkillGroup(ref _transSkill1, ref _petSkill1, _curPetSkillGroup.skill1_id, _curPetSkillGroup.skill1_display_level,
			               _nextPetSkillGroup.skill1_id, _nextPetSkillGroup.skill1_display_level);
			_SetSkillGroup(ref _transSkill2, ref _petSkill2, _curPetSkillGroup.skill2_id, _curPetSkillGroup.skill2_display_level,
			               _nextPetSkillGroup.skill2_id, _nextPetSkillGroup.skill2_display_level);
			for (int i = 0; i < 2; i++)
			{
				var spriteName = UIPetUtility.GetPetStarSpriteName(singlePetInfo.Detail.star + i);
				_petStarSprite[i].SetSpriteNameEx(spriteName);
			}
			var fightValue = string.Format(_localeConfig.combat_power, petDetail.CombatPower.ToString());
			_petFightValue.SetTextEx(fightValue);
		}

	    /// <summary>
	    /// 为UIpetInfoWindow设置一组升星信息
	    /// </summary>
	    /// <param name="cur_skill_id"></param>
	    /// <param name="cur_display_level"></param>
	    /// <param name="next_skill_id"></param>
	    /// <param name="next_display_level"></param>
	    private void _SetSkillGroup(ref Transform transSkill, ref UILabel[] labels, int cur_skill_id, string cur_display_level, int next_skill_id, string next_display_level)
        {
			if (cur_skill_id > 0)
			{
				var cur = SkillDisplayTemplate.GetSkillDisplayTemplate(cur_skill_id);
				if (cur != null)
				{
					labels[0].SetTextEx(cur_display_level + cur.name);
				}
				else
				{
					global::Console.Error.WriteLine(EncryptedStrings.Get(139808) + cur_skill_id);
				}

				var next = SkillDisplayTemplate.GetSkillDisplayTemplate(next_skill_id);
				if (next != null)
				{
					labels[1].SetTextEx(next_display_level + next.name);
				}
				else
				{
					global::Console.Error.WriteLine(EncryptedStrings.Get(139808) + next_skill_id);
				}
				transSkill.SetActiveEx(true);
			}
			else
			{
				transSkill.SetActiveEx(false);
			}
		}
		
		///
		/// 显示技能列表
		///
		private void _OnClickButtonSkill1(GameObject gameobject)
		{ 
			// The tip lists the current and next star groups first. For quality 4 or higher it
			// also lists each mutate-star group the pet has not yet reached, so a pet below both
			// mutate stars gets four groups.
			var skilllist = new PetSkillGroups();
			skilllist.group_list.Add(_curPetSkillGroup);
			skilllist.group_list.Add(_nextPetSkillGroup);

			if (_singlePetInfo.quality >= 4)
			{
				var petDetail = _singlePetInfo.Detail;
				if (petDetail.star < PetCfg.PetMutateStar1)
				{
					skilllist.group_list.Add(_changePetSkillGroup1);
				}

				if (petDetail.star < PetCfg.PetMutateStar2)
				{
					skilllist.group_list.Add(_changePetSkillGroup2);
				}
			}
			_petLuaTips.ShowPetSkillTips(skilllist, 1);
		}

		/// <summary>
		/// Works the same as slot 1, except that index 2 tells the tip which skill slot to focus.
		/// </summary>
		private void _OnClickButtonSkill2(GameObject gameobject)
		{
			var skilllist = new PetSkillGroups();
			skilllist.group_list.Add(_curPetSkillGroup);
			skilllist.group_list.Add(_nextPetSkillGroup);
			
			if (_singlePetInfo.quality >= 4)
			{
				var petDetail = _singlePetInfo.Detail;
				if (petDetail.star < PetCfg.PetMutateStar1)
				{
					skilllist.group_list.Add(_changePetSkillGroup1);
				}

				if (petDetail.star < PetCfg.PetMutateStar2)
				{
					skilllist.group_list.Add(_changePetSkillGroup2);
				}
			}
			_petLuaTips.ShowPetSkillTips(skilllist, 2);
		}

		#endregion

		///
		/// 初始化底部区域，
		/// 
		private void _InitBottom() 
		{
			var bottomTransform  = Unique.ExtendedTransform.DeepFindEx(_transform, EncryptedStrings.Get(127840));
			this._piecesFullEffect = Unique.ExtendedTransform.DeepFindEx(bottomTransform, EncryptedStrings.Get(139886));
			this._piecesProgress  = UITools.InitWidget<UIProgressBar>(EncryptedStrings.Get(137002), bottomTransform);
			this._piecesLabel     = UITools.InitLabel(EncryptedStrings.Get(72886), bottomTransform);
			this._gradeLimitLabel = UITools.InitLabel(EncryptedStrings.Get(139942), bottomTransform, true, true, string.Empty);
			this._moneyLabel      = UITools.InitLabel(EncryptedStrings.Get(138316), bottomTransform);

			this._addPieceButton  = UITools.InitButton(EncryptedStrings.Get(139974), bottomTransform);
			this._addPieceSprite  = UITools.InitSprite(EncryptedStrings.Get(138038), bottomTransform);
			var pieceIconTex      = UITools.InitTexture(EncryptedStrings.Get(137974), bottomTransform);
			this._pieceIconDisplay = new UITextureDisplay(pieceIconTex);

			this._addPieceButton  = UITools.InitButton(EncryptedStrings.Get(139974), bottomTransform);
			this._addPieceSprite  = UITools.InitSprite(EncryptedStrings.Get(138038), bottomTransform);
			// The click is bound to the named child under the bottom node, and the handler sends
			// the player to the piece source page.
			Register.onClick(bottomTransform, EncryptedStrings.Get(139974), _OnClickButtonPieceItem);
		}

		///
		/// 设置底部显示区域
		/// 
		private void _SetBottom(SinglePetInfo singlePetInfo)
		{
			_SetPieceProgress(singlePetInfo);
			_SetLimitLevel(singlePetInfo);
			_SetMoney(singlePetInfo);
			_SetPieceButton(singlePetInfo);
		}

		///
		/// 设置宠物碎片的进度条显示
		/// 
		private void _SetPieceProgress(SinglePetInfo singlePetInfo)
		{
			var piecesNum = singlePetInfo.PiecesNum;
			_totalPiecesNum = singlePetInfo.UpgradePiecesNum;
			// For example, 12 owned pieces out of 30 gives a shortfall of 18 and a bar at 0.4, and
			// 40 owned out of 30 gives a shortfall of -10 and a full bar.
			_lackPiecesNum = _totalPiecesNum - piecesNum;
			// A requirement of 0 shows the no-pieces-needed text, and the bar stays at 1 without
			// dividing by zero.
			if (_totalPiecesNum == 0)
			{
				_piecesLabel.SetTextEx(_localeConfig.dont_need_pet_piece);
			}
			else
			{
				_piecesLabel.SetTextEx(string.Format(EncryptedStrings.Get(137164), piecesNum, _totalPiecesNum));
			}
			var value = 1.0f;
			if (_totalPiecesNum > 0 && piecesNum < _totalPiecesNum)
			{
				value = piecesNum / (float)_totalPiecesNum;
			}
			_piecesProgress.SetValueEx(value);
			// The full-pieces effect is hidden on every refresh and is turned on only by a
			// successful upgrade click.
			_piecesFullEffect.SetActiveEx(false);
		}

		///
		/// 设置等级限制：宠物的突破等级要求
		/// 
		private void _SetLimitLevel(SinglePetInfo singlePetInfo)
		{
			var starUpgrade = singlePetInfo.Detail.GetUpgradeStarCondition();
			PetSystemConfig petConfig = MetadataManager.Instance.GetConfig<PetSystemConfig>(false);
			// The colour follows the gradation flag from _Refresh, and the requirement text is
			// then wrapped with that colour by a second format string.
			var grade = _isGradationEnough ? petConfig.color_gradation_enough : petConfig.color_gradation_not_enough;
			var gradeText = string.Format(_localeConfig.require_gradation.text, starUpgrade.require_gradation);
			gradeText = string.Format(EncryptedStrings.Get(120190), grade, gradeText);
			_gradeLimitLabel.SetTextEx(gradeText);
		}

		private void _SetMoney(SinglePetInfo singlePetInfo)
		{
			_moneyLabel.SetTextEx(EquipStatTools.CommonValueToString(_moneyValue));
			// The cost is shown white when the player's gold covers it and red when it does not.
			var color = _isMoneyEnough ? Color.white : Color.red;
			_moneyLabel.SetColorEx(color);
		}

		private void _SetPieceButton(SinglePetInfo singlePetInfo)
		{
			var itemId = PetPiecesManager.Instance.GetPetPieceItemId(singlePetInfo.PetId);
			var item = ItemBaseTemplate.GetTemplate(itemId) as PropsItemTemplate;
			_pieceIconDisplay.Clear();
			_pieceIconDisplay.LoadEx(item, false);
			_pieceIconDisplay.SetEnabledEx(true);
			
			// The add-piece hint and button are active only while pieces are lacking.
			_addPieceSprite.SetActiveEx(!_isPieceEnough);
			_addPieceButton.SetButtonEnabledEx(!_isPieceEnough);
		}

		///
		/// 碎片不足，需要去途径界面
		/// 
		private void _OnClickButtonPieceItem(GameObject gameobject)
		{
			var piecesItemID = PetPiecesManager.Instance.GetPetPieceItemId(_singlePetInfo.PetId);
			// Passes the shortfall and total computed by the last refresh.
			UIPetJumpLuaTools.JumptoAirTicket(piecesItemID, 0, _lackPiecesNum, _totalPiecesNum);
		}

		#region [边缘信号-升星]

		///
		/// 初始化触发按钮、升星、技能区域
		/// 
		private void _InitTrigger()
		{
			var triggerTransform   = Unique.ExtendedTransform.DeepFindEx(_transform, EncryptedStrings.Get(127310));
			this._upgradeButton    = UITools.InitButton(EncryptedStrings.Get(127310), triggerTransform);
			this._upgradeSprite    = UITools.InitSprite(EncryptedStrings.Get(129576), triggerTransform);
			Register.onClick(triggerTransform, EncryptedStrings.Get(127310), _OnClickButtonUpStar);
		}

		///
		/// 设置触发按钮,为初始化使用的文本
		/// 
		private void _SetTrigger(SinglePetInfo singlePetInfo)
		{
			// The button is re-enabled here after a click has disabled it. White or gray is only a
			// visual cue, and clicks still reach the handler, which reports why an upgrade cannot
			// proceed.
			_upgradeButton.SetButtonEnabledEx(true);
			var upgradeEnabled = _isGradationEnough && _isPieceEnough && _isMoneyEnough;
			if (upgradeEnabled) // 可以升级
			{
				_upgradeButton.SetButtonWhite();
			}
			else    // 其他状态
			{
				_upgradeButton.SetButtonGray();
			}
			_upgradeSprite.SetActiveEx(upgradeEnabled);
		}

		///
		/// 点击合成按钮
		/// 
		private void _OnClickButtonUpStar(GameObject gameobject)
		{
			var localeConfig = _localeConfig;

			// The checks run in the order gradation, pieces, gold, and the first one that fails
			// shows its message and stops. Missing pieces or gold open a dialog that offers a
			// jump.
			if (!_isGradationEnough)
			{
				MessageHint.Show(localeConfig.upstar_gradation_unenough);
				return;
			}

			if (!_isPieceEnough)
			{
				MessageBox.Show(localeConfig.upstar_title, localeConfig.upstar_piece_unenough, localeConfig.common_ok, localeConfig.common_cancer, _OnClickPieceUnenough, EncryptedStrings.Get(139996));
				return;
			}

			if (!_isMoneyEnough)
			{
				MessageBox.Show(localeConfig.upstar_title, localeConfig.upstar_gold_unenough, localeConfig.common_ok, localeConfig.common_cancer, _OnClickGoldUnenough, EncryptedStrings.Get(140042));
				return;
			}

			// The pet is stored for the result panel before that panel opens and before the
			// request is sent.
			PlayerPetsInfoManager.Instance.SetTempSinglePetInfo(_singlePetInfo);
			UIPetDetailLua.SwitchUIPetInfoUpStarResult(true);
			PlayerPetsInfoManager.Instance.RequestUpgradeStar(_singlePetInfo.PetId);
			// Disabling the button and resetting both counters starts the timed hide and result
			// sequence that Tick runs.
			_upgradeButton.SetButtonEnabledEx(false);
			_upgradeSprite.SetActiveEx(false);
			_piecesFullEffect.SetActiveEx(true);
			_closeCounter.Reset();
			_resultCounter.Reset();
		}

		private void _OnClickPieceUnenough(UIMessageBoxButton OkOrCancel)
		{
			// Only Ok jumps to the piece source page, and cancelling does nothing.
			if (OkOrCancel == UIMessageBoxButton.Ok)
			{
				var piecesItemID = PetPiecesManager.Instance.GetPetPieceItemId(_singlePetInfo.PetId);
				UIPetJumpLuaTools.JumptoAirTicket(piecesItemID, 0, _lackPiecesNum, _totalPiecesNum);
			}
		}
		
		private void _OnClickGoldUnenough(UIMessageBoxButton OkOrCancel)
		{
			// Only Ok jumps to the alchemy page.
			if (OkOrCancel == UIMessageBoxButton.Ok)
			{
				UIPetJumpLuaTools.JumptoAlchemy();
			}
		}
		#endregion

		///
		/// 返回宠物的Detail界面
		///
		private void _OnClickButtonExit(GameObject gameobject)
		{
			// Exit is ignored during the 0.5 seconds after an upgrade click, so the close sequence
			// cannot be cut short.
			if (_closeCounter.IsNotExceed())
			{
				return;
			}
			UIPetDetailLua.SwitchUIPetInfoUpStar(false);
		}
	}

	
}
