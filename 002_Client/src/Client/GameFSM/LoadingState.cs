/*
 * Drives the startup loading screen as a game FSM state. Entering shows the backup progress
 * window, prepares audio, the animation runtime and accounts, then starts a coroutine. The
 * coroutine loads metadata, GFX, skill, Lua, font, shader and UI data in a fixed order, waiting on
 * each readiness flag before the next step, and finally wraps the queued web nodes in one
 * WebGroup. Each tick maps those same flags and the group's progress onto the top slider. Once the
 * group is done, each tick picks the next state, either the title movie or the CDKey check, and
 * leaving stops any unfinished group and disposes the loading windows.
 */
using System.Collections;
using System.Text;
using Client.Account;
using Client.Animation;
using Client.Stages;
using Client.UI.Controller;
using Client.UserConfig;
using Metadata;
using Unique;
using Unique.Skill;
using Unique.UIEngine;
using Unique.Web;

using Client.GameFSM;
using UnityEngine;
using Unique.Audio;
using Unique.FSM;
namespace Client.GameFSM
{
	public class LoadingState : FSMState
	{
		public LoadingState(Game content)
			: base(content, FSMStateType.Loading)
		{
			_uiController = UIControllerManager.Instance;
			// The start time is set again when the movie controller is first shown, so this value
			// only matters until then.
			_titleMovieStartTime = Time.time;
		}
		
		protected override void _OnReset()
		{
		}
		
		protected override void _OnEnter(Unique.FSM.Event e, FiniteStateMachine<Game>.State lastState)
		{
			UIUpdateBackUpController.Instance.ShowWindow();
			// The bottom slider stays hidden while this state is active and is made visible again
			// in _OnExit; only the top slider shows progress here.
			UIUpdateBackUpController.Instance.SetSliderBottomVisible(false);
			UIUpdateBackUpController.Instance.SetExplain(LocalFileTools.Instance.LocalFile.ResLoading);
			AudioEngine.LoadInitBank();
            if (GameSettings.Instance.MuteBackgroundMusic)
            {
                AudioEngine.BG_Mute();
            }
            else
            {
                AudioEngine.BG_UnMute();
            }
            GameAudioController.Instance.Initialize();
			TLAnimRuntimeManager.Init();
			// Clear runs before Init so any account data already held is dropped before it is
			// initialised again.
			AccountManager.Instance.Clear();
            AccountManager.Instance.Init();
			// Loading runs as a coroutine so the waits below yield once per frame instead of
			// blocking; _DoTick polls the same flags to report progress.
			CoroutineManager.StartCoroutine(_CoStartLoading());
			default(SystemApi).OnResLoading();
		}
		
		//启动loading
		private IEnumerator _CoStartLoading()
		{
			// Collects the web nodes queued by the skill, font and UI steps; they are turned into
			// a WebGroup only at the end of the coroutine.
			WebNodePreloader preloader = new WebNodePreloader();
			//初始化dependency数据
			DependencyManager.Instance.Init();
			
			//笨重的数据，要先load。客户端有需要携带的数据数目相当多，而且体积比较大
			_LoadMetadata(preloader);
			
			GameMetadataManager metadata = (Metadata.MetadataManager.Instance as GameMetadataManager);
			// Metadata must be initialised before anything below runs; the coroutine checks once
			// per frame until it is.
			while (!metadata.IsInited())
			{
				yield return null;
			}
			
			//之前的就是笨重的数据，以下很快地就会加载完～
			_LoadGfx(preloader);
			_LoadSkill(preloader);
			
			Lua.LuaManager lua = Lua.LuaManager.Instance;
			// Lua loading starts only after the Lua manager reports itself initialised.
			while (!lua.IsInited())
			{
				yield return null;
			}
			
			_LoadLua(preloader);
			_LoadFont(preloader);
			_LoadShader();
			
			Game game = Game.Instance;
			// UI loading waits until the game's initial Lua work is done.
			while (!game.IsInitialLuaDone)
			{
				yield return null;
			}
			
			_LoadUI(preloader);
			
			// Skill and GFX action data were requested earlier; the group is not created until
			// both report loaded, so _DoTick cannot see a finished group while either is pending.
			while ((!SkillDataManager.Instance.IsLoaded) ||
				(!GFXActionDataManager.Instance.IsLoaded))
			{
				yield return null;
			}
			
			// Creating _webGroup is what later lets _DoTick set _loaded; the weak reference is
			// read only for the progress bar, while _webGroup holds the strong reference until
			// _OnExit.
			_webGroup = WebManager.CreateWebGroup(preloader.GetNodes(), null);
			_group = new System.WeakReference(_webGroup);
		}
		
		protected override void _OnExit(Unique.FSM.Event e, FiniteStateMachine<Game>.State nextState)
		{
			GameSettings.Instance.UpdateSettingConfig();
			
			// A group still running when the state is left is killed; a finished group is just
			// dropped.
			if ((_webGroup != null) && (!_webGroup.isDone))
			{
				_webGroup.Kill();
			}
			_webGroup = null;
			
			UIUpdateBackUpController.Instance.SetSliderBottomVisible(true);
			UIUpdateBackUpController.Instance.HideWindow();
			UIUpdateBackUpController.Instance.DisposeWindow();
			UIMessageController.Instance.DisposeWindow();
			Game.UnloadUnusedAssets();
			default(SystemApi).OnResLoaded();
		}
		
		protected override FiniteStateMachine<Game>.State _DoEvent(Unique.FSM.Event e)
		{
			return this;
		}
		
		protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
		{
			FiniteStateMachine<Game>.State changeState;
			
			// _loaded is set further down, so the state change is first tried on the tick after
			// the one that sees the finished group; a null result keeps this state and lets the
			// progress update continue.
			if (_loaded)
			{
				changeState = _CheckChangeState();
				if (changeState != null)
				{
					return changeState;
				}
			}
			
			if ((_webGroup != null) && (_webGroup.isDone))
			{
				_loaded = true;
			}

			// Progress restarts at 0 each tick, and each later check overwrites the value rather
			// than adding to it: 0.3 after metadata, 0.6 after initial Lua, 0.8 once skill and GFX
			// data are loaded. The last 20% comes from the group, e.g. 0.8 + 0.5 × 0.2 = 0.9,
			// shown as "90%".
			_p = 0;
			if ((Metadata.MetadataManager.Instance as GameMetadataManager).IsInited())
			{
				_p = 0.3f;
			}

			if(Game.Instance.IsInitialLuaDone)
			{
				_p = 0.6f;
			}

			if(SkillDataManager.Instance.IsLoaded && GFXActionDataManager.Instance.IsLoaded)
			{
				_p = 0.8f;
			}
			
			if(_group != null)
			{
				_p += ((_group.Target as WebGroup).progress * 0.2f);
			}

			UIUpdateBackUpController.Instance.SetSliderTop(_p);
			// The int cast truncates, so 0.999 shows as 99%.
			int i = (int)(_p * 100);
			UIUpdateBackUpController.Instance.SetProgressLabelTop(i + "%");
			
            return this;
		}
		
		private FiniteStateMachine<Game>.State _CheckChangeState()
		{
            GameUserConfigManager userConfigMgr = GameUserConfigManager.Instance;
            // A stored value of 1 means the title movie has already been played, and the movie
            // check is skipped.
            int hasPlayed = userConfigMgr.LoadValue(UserConfigs.TitleMoviePlayState, 0);
            
			//是否播过片头
            if (hasPlayed == 1)
            {
                return new CheckCdkeyState(Content);
            }
			
			// The config is fetched until it is found and then cached in the field; while it stays
			// null, every call logs a warning and goes to the CDKey check.
			if(_titleMovieConfig == null)
            {
                _titleMovieConfig = MetadataManager.Instance.GetConfig<TitleMovieConfig>(false);
                if(_titleMovieConfig != null)
                {
					Console.WriteLine("LoadingState 读取片头配置， 安卓版:{0}  苹果版:{1}", _titleMovieConfig.isPlay_Android.ToString(),_titleMovieConfig.isPlay_IOS.ToString());
                }
            }
			
			if (_titleMovieConfig != null)
            {
                return _Android_CheckChangeState();
            }
            else
            {
                Console.Warning.WriteLine("片头播放配置空");
                return new CheckCdkeyState(Content);
            }
		}

        /// <summary>
        /// Only the isPlay_Android flag is consulted here. Returns null, keeping the loading state,
        /// while the movie controller is visible but its first video frame is not ready and less
        /// than 3 seconds have passed.
        /// </summary>
        private FiniteStateMachine<Game>.State _Android_CheckChangeState()
        {
            
			if (_titleMovieConfig.isPlay_Android)
            {				
				// UIMovieController is one of the UIs queued in _LoadUI, and its group has
				// finished before this method can run.
				UIMovieController movieController = _uiController.GetController<UIMovieController>();
                if (movieController != null)
                {
                    // The controller is shown only once; that moment starts the 3-second wait
                    // below.
                    if (!movieController.Visible)
                    {
                        movieController.Visible = true;
                        _titleMovieStartTime = Time.time;
                    }
					
					//播片头会造成初始化时间过长 播视频超过3s 还没点击开始游戏 就进入下一个状态
					if(!movieController.IsVideoFirstFrameReady && (Time.time - _titleMovieStartTime) >= 3f)
					{
						return new CheckCdkeyState(Content);
					}
					
                    // The played flag is saved before switching so later launches go straight to
                    // the CDKey check.
                    if (movieController.IsVideoFirstFrameReady)
                    {
                        GameUserConfigManager userConfigMgr = GameUserConfigManager.Instance;
                        userConfigMgr.SaveValue(UserConfigs.TitleMoviePlayState, 1);
                        return new TitleMovieState(Content);
                    }
                }
                else
                {
                    Console.Warning.WriteLine("片头播放 UI空");
                    return new CheckCdkeyState(Content);
                }
            }
            else
            {
                return new CheckCdkeyState(Content);
            }
            return null;
        }
		
		private void _LoadMetadata(WebNodePreloader preloader)
		{
			Content.LoadMetadata();
		}
		
		private void _LoadGfx(WebNodePreloader preloader)
		{
			Game.Instance.LoadGFXActionDatabase(null);
		}
		
		private void _LoadSkill(WebNodePreloader preloader)
		{
			IWebNode[] nodes = new IWebNode[]
			{
				_LoadDontCache(SkillDataManager.SKILL_LUA_DATA),
				_LoadDontCache(SkillDataManager.EFFECT_DATA)
			};
			
			// Content.LoadSkillDatabase runs when both files in this group finish; the group joins
			// the preloader so it is part of the final WebGroup.
			WebGroup group = WebManager.CreateWebGroup(nodes, Content.LoadSkillDatabase);
			preloader.Add(group);
		}
		
		private void _LoadLua(WebNodePreloader preloader)
		{
			Content.LoadLuaStreamBundle();
		}
		
		private void _LoadFont(WebNodePreloader preloader)
		{
			// Loads the font bundle and takes its first asset as the Font.
			preloader.Add(WebManager.LoadWebItem("yuanti.u3d", delegate(WebItem item)
			{
				Font font = item.assetBundle.LoadAsset(item.assetBundle.GetAllAssetNames()[0]) as Font;
				StringBuilder sb = new StringBuilder(900);
				
				// Appends 900 consecutive code points (0x5184 − 0x4E00 = 0x384 = 900, matching the
				// builder capacity) and asks Unity to render them at size 22 into the font texture
				// up front, so these glyphs are already present when first drawn.
				for(int i = 0x4e00;i < 0x5184; i++)
				{
					sb.Append((char)i);
				}
				
				font.RequestCharactersInTexture(sb.ToString(), 22);
			}));
		}
		
		private void _LoadShader()
		{
			// Loads every Shader under this Resources folder; the array itself is used only for
			// the log line.
			Shader[] shaderArray = Resources.LoadAll<Shader>("___SHADER/");
			Console.WriteLine("LoadingState...............SHADERLength:{0}", shaderArray.Length);
		}

		private void _LoadUI(WebNodePreloader preloader)
		{
			// Each UI is loaded hidden and its node added to the preloader, so the final WebGroup
			// completes only after all of them are built.
			preloader.Add(_uiController.LoadUI<UIMaskController>(delegate(UIMaskController controller)
			{
				controller.Visible = false;
			}));
			
			preloader.Add(_uiController.LoadUI<UIMessageBoxController>(delegate(UIMessageBoxController controller)
			{
				controller.Visible = false;
			}));
			
			preloader.Add(_uiController.LoadUI<UIMessageHintController>(delegate(UIMessageHintController controller)
			{
				controller.Visible = false;
			}));
			
			preloader.Add(_uiController.LoadUI<UIPlayerHeadboardController>(delegate(UIPlayerHeadboardController controller)
			{
				controller.Visible = false;
			}));
			
            preloader.Add(_uiController.LoadUI<UIAnimationController>(delegate(UIAnimationController controller)
			{
				controller.Visible = false;
			}));
			
			preloader.Add(_uiController.LoadUI<UIBossNameController>(delegate(UIBossNameController controller)
			{
				controller.Visible = false;
			}));
			
			// The login and movie controllers set VisibleOnly rather than Visible.
			preloader.Add(_uiController.LoadUI<UIUserLoginController>(delegate (UIUserLoginController controller)
			{
				controller.VisibleOnly = false;
			}));
            
			preloader.Add(_uiController.LoadUI<UILoadingControllerEx>(delegate(UILoadingControllerEx controller)
			{
				controller.Visible = false;
			}));
			
			preloader.Add(_uiController.LoadUI<UIMovieController>(delegate(UIMovieController controller)
			{
				controller.VisibleOnly = false;
			}));
		}
		
		/// <summary>
		/// Both overloads load one item that bypasses the asset bundle memory cache and the general
		/// cache; this one disposes the WebItem through using once handler has run.
		/// </summary>
		private IWebNode _LoadDontCache(string localPath, System.Action<WebItem> handler)
		{
			WebArgument arg = new WebArgument();
			arg.localPath = localPath;
			arg.flags = WebFlags.DontUseAssetBundleMemoryCache | WebFlags.DontCache;
			WebItem webItem = WebManager.LoadWebItem(arg, delegate(WebItem web)
			{
				using (web)
				{
					handler.Invoke(web);
				}
			});
			return webItem;
		}
		
		private IWebNode _LoadDontCache(string localPath)
		{
			WebArgument arg = new WebArgument();
			arg.localPath = localPath;
			arg.flags = WebFlags.DontUseAssetBundleMemoryCache | WebFlags.DontCache;
			return WebManager.LoadWebItem(arg, null);
		}
		
		/// <summary>
		/// Set once the final WebGroup finishes; from then on each tick tries a state change.
		/// </summary>
		private bool _loaded = false;

		private WebGroup _webGroup;
		/// <summary>
		/// Weak handle to the same group as _webGroup, read only for the progress value.
		/// </summary>
		private System.WeakReference _group;
		/// <summary>
		/// Last progress value, from 0 to 1, pushed to the top slider each tick.
		/// </summary>
		private float _p;

		UIControllerManager _uiController;
		TitleMovieConfig _titleMovieConfig;

		/// <summary>
		/// Time.time when the title movie was shown, used for the 3-second timeout.
		/// </summary>
		float _titleMovieStartTime;
	}

}
