/*
 * Runs the loading screen: it opens the window with a background, arena or ladder panels and tips
 * chosen from the load purpose, shows a WebGroup's progress each tick, and closes it again.
 * OpenLoadAsync and CloseLoadAsync both queue their callback in _loadCallbacks, and those
 * callbacks run only when OnIntroAnimationOver is called. That call either hides the controller or
 * paints the loading camera black, and then drains the queue. Setting Visible to false does not
 * hide the screen at once; it starts CloseLoadAsync and waits for that same call. The background
 * is picked by testing configured images against host-player stats, which are fetched lazily
 * through managers or Lua globals.
 */
using System;
using System.Collections.Generic;
using Unique;
using UnityEngine;
using Unique.UIEngine;
using Unique.Web;
using LuaInterface;
using Lua;
using Client;
using Client.Stages;
using Client.Stock;
using Client.UI.Window;
using Metadata;

namespace Client.UI.Controller
{
    public class UILoadingControllerEx : UIController<global::Client.UI.Window.UILoadingWindow,UILoadingControllerEx>
    {
        public UILoadingControllerEx()
            : base()
        {
        }
        /// <summary>
        /// Last progress value read from the WebGroup in Tick; reset to 0 on every show.
        /// </summary>
        private float _rawProgress;
		/// <summary>
		/// Displayed progress, derived from _rawProgress by a power curve so the bar starts slow
		/// and speeds up near the end.
		/// </summary>
		private float _displayProgress;
        /// <summary>
        /// Held weakly so the controller does not keep a finished WebGroup alive; Tick reads
        /// progress only while the target is alive, and _OnHideImpl drops the reference.
        /// </summary>
        private WeakReference _group;
		/// <summary>
		/// Seconds counted toward the next normal-tip refresh; Tick refreshes every 10 seconds
		/// while _showNormalLoadingTip is true.
		/// </summary>
		private float _time;
		/// <summary>
		/// Set by _DealWithLoadingTips and cleared on hide; when true, Tick rotates the normal
		/// tips.
		/// </summary>
		private bool _showNormalLoadingTip;
		/// <summary>
		/// Written only by _DealWithLadderArena, from the ladder Lua controller's
		/// GetLoadingTipsEnable, and exposed through CSTips.
		/// </summary>
		private bool _csTips;
        /// <summary>
        /// Pending open and close callbacks, including null entries, since neither open nor close
        /// filters them; OnIntroAnimationOver runs and clears them.
        /// </summary>
        private List<Action> _loadCallbacks = new List<Action>();

        protected override string _WindowResource
        {
            get
            {
                return "loading";
            }
        }
        public void SetWebGroup(WebGroup group)
        {
            _group = new WeakReference(group);
            _group.Target = group;
        }
        public void SetStageIDandDifficulty(int stageID, int difficulty)
        {
        }

        /// <summary>
        /// Finishes a pending open or close, then runs the queued callbacks after the visibility
        /// change, so a callback sees the new state.
        /// </summary>
        public void OnIntroAnimationOver(bool isOpenGate)
		{
			if (isOpenGate) {
				// Goes through base.Visible because the overridden setter, given false, would call
				// CloseLoadAsync again instead of hiding.
				base.Visible = false;
			} else {
				var ui_camera = UICameraManager.Instance.GetUICamera(UILayer.Loading);
        // A solid black clear keeps anything behind the loading layer hidden while the screen
        // stays up; CloseLoadAsync switches the camera back to Depth.
        ui_camera.clearFlags = CameraClearFlags.SolidColor;
				ui_camera.backgroundColor = Color.black;
			}
            if(_loadCallbacks.Count>0)
            {
                // Count is re-read on each pass, so a callback that queues another one through
                // OpenLoadAsync or CloseLoadAsync gets it invoked in this same pass before Clear.
                for (int i = 0; i < _loadCallbacks.Count; i++)
                {
                    if(_loadCallbacks[i]!=null)
                    {
                        _loadCallbacks[i]();
                    }
                }
                _loadCallbacks.Clear();
            }
		}

		/// <summary> 异步的打开Load界面.
		/// </summary>
		/// <param name="callback">加载到指定画面的回调</param>
		public void OpenLoadAsync(Action callback,LoadPurpose purpose=null)
		{
			// When already Visible, the intro type is NoIntro and the window reports IsClosed, the
			// callback runs at once and nothing is queued or refreshed.
			if (Visible && _window.GetIntroType() == global::Client.UI.Window.UILoadingWindow.IntroType.NoIntro && _window.IsClosed()) {
				if (callback != null)
					callback ();
				return;
			}
            // With intro type Close, background, panels, tips, tween and progress are left
            // untouched, but the callback is still queued and Visible set. The ladder step runs
            // after the PVP and tips steps so its panel visibility and tip text win.
            if (_window.GetIntroType() != global::Client.UI.Window.UILoadingWindow.IntroType.Close)
            {
                _DealWithLoadingBG(purpose);
                _DealWithPVPArena(purpose);
                _DealWithLoadingTips(purpose);
                _DealWithLadderArena(purpose);
                _window.PlayTweener(false);
                // Progress restarts at 0 so the bar does not show the previous load's final value.
                _window.OnProgressing(0);
            }
			_loadCallbacks.Add(callback);
			Visible = true;
    }
    /// <summary> 异步的Close Load界面.
    /// </summary>
    /// <param name="callback">关闭完毕的回调</param>
    public void CloseLoadAsync(Action callback)
    {
			// Already hidden: nothing to close, so the callback runs immediately.
			if (!Visible) {
				if (callback != null)
					callback ();
				return;
			}

          // CloseLoadAsync never hides by itself; the hide happens in OnIntroAnimationOver(true).
          // With NoIntro no tween plays, yet the callback still waits in the queue for that call.
          if (_window.GetIntroType () != global::Client.UI.Window.UILoadingWindow.IntroType.NoIntro) {
              _window.PlayTweener(true);
              var ui_camera = UICameraManager.Instance.GetUICamera(UILayer.Loading);
              // Depth-only clearing undoes the black fill set in OnIntroAnimationOver(false), so
              // lower layers show through again.
              ui_camera.clearFlags = CameraClearFlags.Depth;
          }
          _loadCallbacks.Add(callback);
    }


    /// <summary>
    /// Arena and ladder loads pick uniformly from arenaLoadingImage. All other loads make a
    /// weighted pick among normalLoadingImage entries whose condition matches the host player. A
    /// missing config leaves the background as it was.
    /// </summary>
    private void _DealWithLoadingBG(LoadPurpose purpose)
    {
      UILoadingConfig config = MetadataManager.Instance.GetConfig<UILoadingConfig>();
      if (config == null)
      {
        return;
      }
      if (purpose != null && (purpose.GetType() == LoadPurposeType.ToLadderArena || purpose.GetType() == LoadPurposeType.ToPVPArena))
      {
        //从配置中随机取一张图片
        URI[] backgournds = config.arenaLoadingImage;
        int backgourndsCount = backgournds.Length;
        // Range with int bounds excludes the maximum, so indices run 0..count-1; with an empty
        // array Range(0,0) yields 0, which the bounds check rejects, leaving the background
        // unchanged.
        int ranIndex = UnityEngine.Random.Range(0, backgourndsCount);
        if (ranIndex >= 0 && ranIndex < backgourndsCount)
        {
          if (_window != null)
          {
            _window.SetBGImage((string)backgournds[ranIndex]);
          }
        }
      }
      else
      {
        // Two parallel pools: active images without tags, and active tagged images matching a
        // stage filter token. Tagged images never enter the general pool.
        List<UILoadingConfig.LoadingImage> goodImages = new List<UILoadingConfig.LoadingImage>();
        List<int> goodImagesRatios = new List<int>();

        List<UILoadingConfig.LoadingImage> goodFitterImages = new List<UILoadingConfig.LoadingImage>();
        List<int> goodFitterImagesRatios = new List<int>();

        string[] loadTipsFilterArray = null;

        bool hasLoadingFilter = false;
        // The filter is the stage's comma-separated loadTipsFilter. For example, "boss,night"
        // gives two tokens and sets hasLoadingFilter. An empty string splits to one empty token,
        // so the flag stays false even though the array is non-null.
        if(purpose != null && purpose.StageID > 0)
        {
          ClientStageTemplate clientStage = ClientStageManager.Instance.GetClientStageTemplate(purpose.StageID, (LevelDifficulty)purpose.StageDifficulty);
          if(clientStage != null)
          {
            loadTipsFilterArray = clientStage.loadTipsFilter.Split(',');
            if(loadTipsFilterArray.Length > 0 && loadTipsFilterArray[0] != string.Empty)
            {
              hasLoadingFilter = true;
            }
          }
        }
        HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
        // -1 marks a stat not yet fetched; each is filled the first time an image with that
        // condition is tested and reused for later images. Fallbacks are 0 for VIP, level, guild,
        // equip, gems and pet resonance, and 1 for map work and tower. A fetched value of -1 would
        // be fetched again.
        int vipLevel = -1;
        int playerLevel = -1;
        int mapWork = -1;
        int guildID = -1;
        int towerID = -1;
        int daysFromLogin = -1;
        int equipItemEvaluateID = -1;
        int totalJemLevel = -1;
        int petResonanceLevel = -1;
        for (int i = 0, imax = config.normalLoadingImage.Length; i < imax; i++)
        {
          bool isActived = false;
          UILoadingConfig.LoadingImage item = config.normalLoadingImage[i];

          // Each condition is an inclusive [param1, param2] range test; a conditionId outside
          // these cases leaves the image inactive.
          switch ((LoadBGConditionType)item.conditionId)
          {
            case LoadBGConditionType.None:
            {
              isActived = true;
              break;
            }
            case LoadBGConditionType.Vip:
            {
              if (vipLevel == -1)
              {
                vipLevel = 0;
                if (playerInfo != null)
                {
                  vipLevel = playerInfo.VipLevel;
                }
              }
              if (vipLevel >= item.param1 && vipLevel <= item.param2)
                {
                  isActived = true;
                }
              break;
            }
            case LoadBGConditionType.MapWork:
              {
                if (mapWork == -1)
                {
                  mapWork = 1;
                  // Map work comes from the Lua table returned by GetGlobalVar(Startup) via its
                  // GetMapWorkID; without that function it stays 1.
                  var ft = LuaManager.Instance.GetLuaFunction("GetGlobalVar");
                  LuaResult result = ft.CallFunc(CommonLanguageHelper.Startup);
                  var luaTable = result.GetObject() as LuaTable;
                  LuaFunction func = luaTable==null?null:(luaTable["GetMapWorkID"] as LuaFunction);
                  if(func!=null)
                  {
                    LuaResult mapWorkResult = func.CallFunc();
                    mapWork = mapWorkResult.GetInt32(0);
                  }
                }
                if (mapWork >= item.param1 && mapWork <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.Guild:
              {
                if (guildID == -1)
                {
                  guildID = 0;
                  var ft = LuaManager.Instance.GetLuaFunction("GetGlobalVar");
                  LuaResult result = ft.CallFunc(CommonLanguageHelper.GuildDataCacheServiceLua);
                  var luaTable = result.GetObject() as LuaTable;

                  if (luaTable != null)
                  {
                    // Called as an instance function on the guild table. A result that is not a
                    // table, or whose "id" is null, leaves 0, since Convert.ToInt32(null) is 0.
                    var func = luaTable.GetInstanceFunction("GetMyGuildID");
                    if(func!=null)
                    {
                      var guildResult = func.CallFunc();
                      var guildTable = guildResult.GetObject() as LuaTable;
                      if (guildTable != null)
                      {
                        guildID = Convert.ToInt32(guildTable["id"]);
                      }
                    }
                  }
                }
                if (guildID >= item.param1 && guildID <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.Tower:
              {
                if (towerID == -1)
                {
                  towerID = 1;
                  var ft = LuaManager.Instance.GetLuaFunction("GetGlobalVar");
                  var luaTable = ft.CallFunc(CommonLanguageHelper.TowerServiceLua).GetObject() as LuaTable;
                  if (luaTable != null)
                  {
                    // Tower progress is the tower service's GetMaxLevel, or 1 if the function is
                    // absent.
                    var func = luaTable.GetInstanceFunction("GetMaxLevel");
                    if(func!=null)
                    {
                      var  maxLevelResult = func.CallFunc();
                      towerID = maxLevelResult.GetInt32(0);
                    }
                  }
                }
                if (towerID >= item.param1 && towerID <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.Level:
              {
                if (playerLevel == -1)
                {
                  playerLevel = 0;
                  if (playerInfo != null)
                  {
                    playerLevel = playerInfo.Level;
                  }
                }
                if (playerLevel >= item.param1 && playerLevel <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.Equip:
              {
                if (equipItemEvaluateID == -1)
                {
                  equipItemEvaluateID = 0;
                  if (playerInfo != null)
                  {
                    // Walks the enum values from EQUIP_AMULET to EQUIP_BOOTS and keeps the highest
                    // evaluate grade, graded against the player's level; 0 if nothing is equipped.
                    for (int j = (int)EquipLocation.EQUIP_AMULET; j <= (int)EquipLocation.EQUIP_BOOTS; j++)
                    {
                      EquipItem equipItem = playerInfo.GetEquipItem_Lua((EquipLocation)j);
                      if (equipItem != null)
                      {
                        int grade = equipItem.GetEquipEvaluateGrade(playerInfo.Level);
                        if (grade > equipItemEvaluateID)
                        {
                          equipItemEvaluateID = grade;
                        }
                      }
                    }
                  }
                }
                if (equipItemEvaluateID >= item.param1 && equipItemEvaluateID <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.UserLogin:
              {
                if (daysFromLogin == -1)
                {
                  daysFromLogin = 1;
                  var st = GameTimeManager.Instance;
                  var roleCreateUTC = st.GetRoleCreateUTCForCalculateMs();
                  var serverEndTime = st.GetServerStartUTCForCalculateMs();
                  // Ceiling of the millisecond gap divided by 86,400,000. For example, a gap of 36
                  // hours gives 1.5, which becomes 2.
                  daysFromLogin = Mathf.CeilToInt((float)((serverEndTime - roleCreateUTC) / (24 * 60 * 60 * 1000.0)));
                }
                if (daysFromLogin >= item.param1 && daysFromLogin <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.Inlay:
              {
                // Sums item_level over every socketed gem in the same slots. The image activates
                // when level lies in [param1, param2] and the total is strictly below param3. For
                // example, level 30 with range 20–40, gems 5 and param3 10 activates it.
                if (totalJemLevel == -1)
                {
                  totalJemLevel = 0;
                  if (playerInfo != null)
                  {
                    for (int j = (int)EquipLocation.EQUIP_AMULET; j <= (int)EquipLocation.EQUIP_BOOTS; j++)
                    {
                      EquipItem equip = playerInfo.GetEquipItem_Lua((EquipLocation)j);
                      if (equip == null)
                      {
                        continue;
                      }
                      int holeCount = equip.GetHoleCount();
                      for (int holeindex = 0; holeindex < holeCount; ++holeindex)
                      {
                        int itemid = equip.GetGemID(holeindex);
                        if (itemid > 0)
                        {
                          ItemBaseTemplate tpl = ItemBaseTemplate.GetTemplate(itemid);
                          totalJemLevel += tpl.item_level;//取item_level为宝石等级
                        }
                      }
                    }
                  }
                }
                // Shares the lazily fetched level with the Level case, whichever runs first.
                if (playerLevel == -1)
                {
                  playerLevel = 0;
                  if (playerInfo != null)
                  {
                    playerLevel = playerInfo.Level;
                  }
                }
                if (playerLevel >= item.param1 && playerLevel <= item.param2 && totalJemLevel < item.param3)
                {
                  isActived = true;
                }
                break;
              }
              case LoadBGConditionType.PetResonance:
              {
                if (petResonanceLevel == -1)
                {
                  petResonanceLevel = 0;
                  petResonanceLevel = PlayerPetResonanceHelper.GetHostPlayerPetResonanceLevel();
                }
                if (petResonanceLevel >= item.param1 && petResonanceLevel <= item.param2)
                {
                  isActived = true;
                }
                break;
              }
          }
          if (isActived)
          {
            // Untagged images join the general pool. Tags are matched by substring, so the token
            // "boss" also matches "miniboss", and break adds an image at most once. An empty token
            // matches every tagged image.
            if (item.tags == null || item.tags == string.Empty)
            {
              goodImages.Add(item);
              goodImagesRatios.Add(item.ratio);
            }
            if (loadTipsFilterArray != null && item.tags != null)
            {
              for (int filterIndex = 0; filterIndex < loadTipsFilterArray.Length; ++filterIndex)
              {
                if (item.tags.Contains(loadTipsFilterArray[filterIndex]))
                {
                  goodFitterImages.Add(item);
                  goodFitterImagesRatios.Add(item.ratio);
                  break;
                }
              }
            }
          }
        }
        // The tag-matched pool is used only when the stage has a real filter and at least one
        // match; otherwise the general pool is used.
        if (hasLoadingFilter && goodFitterImages.Count > 0)
        {
          _SetBGImage(goodFitterImagesRatios, goodFitterImages);
        }
        else
        {
          _SetBGImage(goodImagesRatios, goodImages);
        }
      }
    }

    void _SetBGImage(List<int> weightList, List<UILoadingConfig.LoadingImage> loadingImages)
    {
      // The weight and image lists are built in step, so the chosen index addresses the matching
      // image; a negative index leaves the background unchanged.
      int index = RandomUtility.Random(weightList);
      if (index >= 0)
      {
        _window.SetBGImage((string)loadingImages[index].imageURI);
      }
    }

    
    /// <summary>
    /// Decides between a stage-specific tip template and rotating normal tips. Only a ClientStage
    /// purpose whose template exists with an empty loadTipsFilter shows the template and stops
    /// rotation. Every other case clears the template, sets a tip filter where a stage filter
    /// exists, and turns rotation on.
    /// </summary>
    private void _DealWithLoadingTips(LoadPurpose purpose)
    {
      // GetType here is LoadPurpose's own member returning a LoadPurposeType, not the runtime
      // type.
      if (purpose == null || purpose.GetType() != LoadPurposeType.ToClientStage)
      {
        if (_window != null)
        {
          if (purpose == null)
          {
            _window.SetClientStageTemplate(null);
            _window.SetTipFilter(null);
          }
          else
          {
            ClientStageTemplate clientStage = null;
            if (purpose.StageID > 0)
            {
              clientStage = ClientStageManager.Instance.GetClientStageTemplate(purpose.StageID, (LevelDifficulty)purpose.StageDifficulty);
            }
            if (_window != null)
            {
              _window.SetClientStageTemplate(null);
              if (clientStage != null && !string.IsNullOrEmpty(clientStage.loadTipsFilter) )
              {
                _window.SetTipFilter(clientStage.loadTipsFilter.Split(','));
              }
            }
          }
        }
        _showNormalLoadingTip = true;
      }
      else
      {
        ClientStageTemplate clientStage = null;
        LoadPurpose.ToClientStage clientStagePurpose = purpose as LoadPurpose.ToClientStage;
        if (clientStagePurpose.StageID > 0)
        {
          clientStage = ClientStageManager.Instance.GetClientStageTemplate(clientStagePurpose.StageID, (LevelDifficulty)clientStagePurpose.StageDifficulty);
        }
        // A stage without a filter shows its own template, so the timed normal-tip refresh is
        // switched off.
        if (clientStage != null && string.IsNullOrEmpty(clientStage.loadTipsFilter))
        {
          if (_window != null)
          {
            _window.SetClientStageTemplate(clientStage);
          }
          _showNormalLoadingTip = false;
        }
        else
        {
          if (_window != null)
          {
            _window.SetClientStageTemplate(null);
            if(clientStage!=null && !string.IsNullOrEmpty (clientStage.loadTipsFilter))
            {
              _window.SetTipFilter(clientStage.loadTipsFilter.Split(','));
            }
          }
          _showNormalLoadingTip = true;
        }
      }
    }

    /// <summary>
    /// For PVP or ladder loads, the ArenaController Lua table supplies both sides. The own rank
    /// comes from Lua, but name, career, gender, level, power and skin come from the local host
    /// info. The last argument is true only for PVP.
    /// </summary>
    private void _DealWithPVPArena(LoadPurpose purpose)
    {
      _window.ShowArenaPanel(purpose != null && (purpose.GetType() == LoadPurposeType.ToPVPArena || purpose.GetType() == LoadPurposeType.ToLadderArena) );

      if (purpose != null)
      {
        if (purpose.GetType() == LoadPurposeType.ToPVPArena || purpose.GetType() == LoadPurposeType.ToLadderArena)
        {
          var getGlobalVar = LuaManager.Instance.GetLuaFunction("GetGlobalVar");
          LuaResult result = getGlobalVar.CallFunc(CommonLanguageHelper.ArenaController);
          LuaTable luatable = result.GetObject() as LuaTable;

          var GetSelfArenaRankInfo = luatable.GetFunction("GetSelfArenaRankInfo");
          var GetEnemyRankInfo = luatable.GetFunction("GetEnemyRankInfo");
          if (GetSelfArenaRankInfo != null)
          {
            // The table is passed as the first argument, so the Lua function receives its own
            // table.
            LuaResult selfRankResult = GetSelfArenaRankInfo.CallFunc(luatable);
            var selfRankTable = selfRankResult.GetObject() as LuaTable;
            if (selfRankTable != null)
            {
              var info = new UILoadingWindow.ArenaRoleInfo();
              info.rank = Convert.ToInt32(selfRankTable["rank"]);

              //avoid bad data in networking
              var playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
              info.name = playerInfo.Name;
              info.career = playerInfo.Career;
              info.gender = playerInfo.Gender;
              info.level = playerInfo.Level;
              info.power = playerInfo.CombatPower;
              info.skintype = playerInfo.SkinStyle;

              _window.UpdateArenaInfo(true, info, purpose.GetType() == LoadPurposeType.ToPVPArena);
            }
          }
          if (GetEnemyRankInfo != null)
          {
            var enemyRankResult = GetEnemyRankInfo.CallFunc(luatable);
            var enemyRankTable = enemyRankResult.GetObject() as LuaTable;
            if (enemyRankTable != null)
            {
              var info = new UILoadingWindow.ArenaRoleInfo();
              // The opponent's rank is read from the "id" field, while the other fields use their
              // own keys.
              info.rank = Convert.ToInt32(enemyRankTable["id"]);
              info.career = (CareerType)Convert.ToInt32(enemyRankTable["career"]);
              info.gender = (GenderType)Convert.ToInt32(enemyRankTable["gender"]);
              info.level = Convert.ToInt32(enemyRankTable["level"]);
              info.name = Convert.ToString(enemyRankTable["name"]);
              info.power = Convert.ToInt32(enemyRankTable["combpower"]);
              info.skintype = Convert.ToInt32(enemyRankTable["skinstyle"]);
              _window.UpdateArenaInfo(false, info, purpose.GetType() == LoadPurposeType.ToPVPArena);
            }
          }
        }
      }
    }

    /// <summary>
    /// Shows the ladder panel only for ladder loads and fills both sides from the ladder Lua
    /// controller, overwriting what _DealWithPVPArena wrote. Any other purpose resets _csTips to
    /// false.
    /// </summary>
    private void _DealWithLadderArena(LoadPurpose purpose)
		{
			_window.ShowArenaPanel(purpose != null && (purpose.GetType() == LoadPurposeType.ToPVPArena || purpose.GetType() == LoadPurposeType.ToLadderArena) );
			
			//梯子赛
			_window.ShowLadderPanel(purpose != null && purpose.GetType() == LoadPurposeType.ToLadderArena );
			if(purpose != null && purpose.GetType () == LoadPurposeType.ToLadderArena )
			{
				var getGlobalVar = LuaManager.Instance.GetLuaFunction("GetGlobalVar");
				LuaResult result = getGlobalVar.CallFunc(CommonLanguageHelper.arenaLadgerControllerLuaName);
				LuaTable luatable = result.GetObject() as LuaTable;

				var GetSelfArenaRankInfo = luatable.GetFunction("GetSelfArenaRankInfo");
				var GetEnemyRankInfo = luatable.GetFunction("GetEnemyRankInfo");

				var GetTipsEnable = luatable.GetFunction ("GetLoadingTipsEnable");
				if(GetTipsEnable != null)
				{
					// When enabled, the tip text is replaced by CS_ARENA_TIPS from the
					// ClientDefine Lua table, and CSTips reports true.
					_csTips = GetTipsEnable.CallFunc().GetBoolean(false);
					if (_csTips)
					{
                        result = getGlobalVar.CallFunc(CommonLanguageHelper.ClientDefine);
						var define = result.GetObject () as LuaTable;
						var arenaTipsText = define["CS_ARENA_TIPS"] as string;
						_window.SetTipText (arenaTipsText);
					}
				}
				var GetLadderScore = luatable.GetFunction ("GetLadderScore");

				var host = PlayerInfoManager.Instance.GetHostPlayerInfo();
				// Own side: local host details plus the score from GetLadderScore, written with
				// true and without the PVP flag.
				if(GetLadderScore != null)
				{
					LuaResult scoreResult = GetLadderScore.CallFunc ();
					int ladderScore = scoreResult.GetInt32 (0);

					var info = new UILoadingWindow.ArenaRoleInfo();
					//avoid bad data in networking
					info.name = host.Name;
					info.career = host.Career;
					info.gender = host.Gender;
					info.level = host.Level;
					info.power = host.CombatPower;
					info.skintype = host.SkinStyle;
					info.ladderScore = ladderScore;
					_window.UpdateArenaInfo (true, info, false);
				}
				// The GetSelfArenaRankInfo table fills the opponent side (first argument false).
				// It supplies career, gender, level, name and skin from its overall_info, and
				// power from its top level. ladderScore comes from GetEnemyRankInfo when that
				// exists.
				if (GetSelfArenaRankInfo != null)
				{
					LuaResult selfRankResult = GetSelfArenaRankInfo.CallFunc();
					var selfOutput = selfRankResult.GetObject() as LuaTable;
					var banner = GetEnemyRankInfo == null ? null : GetEnemyRankInfo.CallFunc().GetObject() as LuaTable;
					if (selfOutput != null)
					{
						var overall = selfOutput ["overall_info"] as LuaTable;
						var info = new UILoadingWindow.ArenaRoleInfo();
						
						if (banner != null)
						{
							info.ladderScore = Convert.ToInt32 (banner["ladderScore"]);
						}
						info.career = (CareerType)Convert.ToInt32 (overall["career"]);
						info.gender = (GenderType)Convert.ToInt32 (overall["gender"]);
						info.level = Convert.ToInt32 (overall["level"]);
						info.name = Convert.ToString (overall["name"]);
						info.power =  Convert.ToInt32 (selfOutput["power"]);
						info.skintype = Convert.ToInt32 (overall["skinstyle"]);

						_window.UpdateArenaInfo (false, info, false);
					}
				}
				// Host pets fill the own side; GetOpponentFormation is called with a null
				// PlayerInfo before LadderGetEnemyInfo supplies the opponent pets.
				_window.UpdateLadderPetInfo (true, host.Pets);

				var GetOpponentFormation = luatable.GetFunction("GetOpponentFormation");
				if(GetOpponentFormation != null)
				{
					PlayerInfo pi = null;
					GetOpponentFormation.CallAction(pi);

					var rankInputParameter = global::Client.BattleFSM.BattleFSMUtility.LadderGetEnemyInfo ();
					_window.UpdateLadderPetInfo (false, rankInputParameter.Pets);
                    
				}
			}
			else
			{
				_csTips = false;
			}
		}

    /// <summary>
    /// Each show restarts progress and the tip timer so nothing carries over from the previous
    /// load.
    /// </summary>
    protected override void _OnShowImpl()
    {
      _rawProgress = 0;
			_displayProgress = 0;
      if (_window != null)
      {
        _window.OnProgressing(0);
      }
			_time = 0f;
    }

    /// <summary>
    /// Dropping the group stops Tick from reading progress; clearing the flag stops tip rotation.
    /// </summary>
    protected override void _OnHideImpl()
    {
      _group = null;
	  _showNormalLoadingTip = false;
      base._OnHideImpl();
    }

    public override void Tick(float deltaTime)
    {
      if (_group != null && _group.Target != null)
      {
        _rawProgress = ((WebGroup)_group.Target).progress;
        
        if (_group.IsAlive)
        {
					//实现graph的demo中随着时间加速更新的效果
					_displayProgress = Mathf.Pow(_rawProgress, 3.8f);
					if (_window != null)
          {
						_window.OnProgressing(_displayProgress);
					}
        }
      }
			if (_showNormalLoadingTip) {
				_time += deltaTime;
				if (_time > 10) {
					if (_window != null) {
						_window.refreshLoadingTipNormal();
					}

					// Subtracting in a loop keeps the remainder, so a long frame reaching 25.3
					// leaves 5.3 and triggers a single refresh.
					while (_time > 10) {
						_time -= 10;
					}
				}
			}
    }
    /// <summary>
    /// Setting false on a visible screen starts CloseLoadAsync(null) and the real hide waits for
    /// OnIntroAnimationOver(true). False does nothing when the window is null or already hidden.
    /// True goes straight to the base.
    /// </summary>
    public override bool Visible
    {
      get
      {
        return base.Visible;
      }
      set
      {
        // 不要把隐藏的UI的Visible设置为true，会造成加载后面的图
        if (value == false && Visible == true)
        {
          if (_window != null)
          {
            CloseLoadAsync(null);
          }
        }
        else if(value == true)
        {
          base.Visible = value;
        }
      }
    }
		/// <summary>
		/// True only while the latest open was a ladder load whose Lua controller enabled custom
		/// tip text.
		/// </summary>
		public bool CSTips
		{
			get
			{
				return _csTips;
			}
		}
  }
}
