/*
 * Drives the account login screen. Initialisation wires the replay, start, user and server-bar
 * buttons, finds the server labels, builds the user-name panel and subscribes to
 * GameServerSelector.OnServerSelected, which disposal removes. Each show starts the SDK pre-login
 * step and fills the version text, replay button, acceleration component and server bar. The start
 * button checks SDK login, download errors and the chosen server, then saves the server id and
 * calls OnAccountLogin, which validates the typed credentials and starts an AccountLoginTask. Tick
 * advances the static press timer, the acceleration component and a delayed SDK login check.
 */
using Client.UI.Controller;
using Unique;
using Metadata;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIUserLoginWindow : UIWindow<UIUserLoginWindow, UIUserLoginController>
    {
        static bool onceExecutedOnShow = false;
        /// <summary>
        /// A countdown measured in Tick calls; when it reaches 1, the SDK login check runs once.
        /// </summary>
        int needCheckSdkLogin = 0;
        /// <summary>
        /// Loaded in _InitMetadata on each show; the hint texts and message boxes in this window
        /// read from it.
        /// </summary>
        public UILoginLocaleConfig LocaleConfig;
        public UIEventRegister Register = new UIEventRegister();
        protected override void _InitialiseImpl()
        {
            _RegisterControlEvent<UIButton>(UIEventType.onClick, "bottom/button_replay", _OnClickReplayMovie);
            _RegisterControlEvent<UIButton>(UIEventType.onClick, "bottom/button_start", _OnClickStartButton);
            _RegisterControlEvent<UIButton>(UIEventType.onClick, "bottom/button_user", _OnClickUserButton);
            _RegisterControlEvent<UISprite>(UIEventType.onClick, "bottom/server_select/bg", _OnClickServerButton);

            // The server-bar labels are only found when this path exists; _SetServerInfo writes to
            // them later.
            var serverBarTransform = _transform.DeepFindEx("bottom/server_select");
            if (serverBarTransform != null)
            {
                _labelServerShowId1 = UITools.InitLabel("score1", serverBarTransform, true, true, null);
                _labelServerName1 = UITools.InitLabel("label1", serverBarTransform, true, true, null);
            }            

            var loginForXiaomiOnceTransform = base.transform.DeepFindEx("bottom/LoginForXiaomiOnce");
            // The panel supplies the username and password inputs read by UserName and Password.
            // It also receives this window's show, hide, open and dispose calls.
            _userNamePanel = new UIUserNamePanel(loginForXiaomiOnceTransform, this);            

            // This is a static event, and _DisposeImpl removes the handler again so a disposed
            // window is no longer called when a server is picked.
            GameServerSelector.OnServerSelected += _HandleOnServerSelected;
            GameServerShower.Init();
        }

        /// <summary>
        /// Asks the SDK to log in only when an SDK is present and it reports no login yet.
        /// </summary>
        private void CheckSdkLogin()
        {
            if (MessageListenerManager.Instance.HasSdk)
            {
                if (!MessageListenerManager.Instance.IsLogined)
                {
                    SystemApi systemApi = new SystemApi();
                    systemApi.Login();
                }
            }
        }

        protected override void _OnShowImpl()
        {
            SystemApi systemApi = new SystemApi();
            systemApi.LoginBeforeAdsWall();

            UIUserLoginController.isAutoLogin = false;

            if (UIUserLoginController.isAutoLogin)
            {
                UIUserLoginController.isAutoLogin = false;
                needCheckSdkLogin = 5;
            }
            // When an SDK is present, the in-window username panel at this path is hidden.
            if (MessageListenerManager.Instance.HasSdk)
            {
                var loginForXiaomiOnceTransform = base.transform.DeepFindEx("bottom/LoginForXiaomiOnce");
                loginForXiaomiOnceTransform.SetActiveEx(false);
            }

            _InitMetadata();
            _InitReplay();
            _InitAcceleration();
            _InitServerBar();

            _userNamePanel.OnShow();

            DotStatistics.LoadLuaConfig();
            DotStatistics.Statistics(105);

            AutoTest.Instance.TargetStable();
        }

        /// <summary>
        /// On the dev channel, the shown version is built from config values instead of the server
        /// file's ShowVersion. For example, program version 3, resource version 12 and server
        /// version 7 give "3r12_7".
        /// </summary>
        void _InitMetadata()
        {
            var configFile = ConfigFileTools.Instance.ConfigFile;
            var serverFile = ServerFileTools.Instance.GetServerFile();
            var showVersion = serverFile.ShowVersion;
            if (serverFile.Channel.Equals("dev"))
            {
                showVersion = string.Format("{0}r{1}_{2}", configFile.ArpgPrgVersion, configFile.ArpgResVersion, configFile.ServerVersion);
            }

            LocaleConfig = MetadataManager.Instance.GetConfig<UILoginLocaleConfig>();
            if (LocaleConfig == null)
            {
                Console.Error.WriteLine("Initialize UILoginLocaleConfig failed, Because we can't find the config.");
            }
            if (LocaleConfig != null)
            {
                // _ShowBuildRevision then rewrites the text of this same version label completely,
                // because it reads the same path.
                this._GetControlByResourceID<UILabel>("bottom/labelGroup/labelVersion").SetTextEx(string.Format("{0} {1}", LocaleConfig.game_version, showVersion));
                this._GetControlByResourceID<UILabel>("bottom/labelGroup/labelGroup").SetTextEx(string.Format("{0} {1}", LocaleConfig.res_server_name, ServerFileTools.Instance.GetServerFile().ServerGroupName));
                _ShowBuildRevision();
            }
        }

        /// <summary>
        /// Builds the version line from a BuildRevision text resource, localized labels, the
        /// metadata version and the Lua revisions. The resource's first line is cut to its first
        /// seven characters and its second line is used unchanged. If there is no resource or it
        /// has fewer than two lines, both parts stay empty.
        /// </summary>
        private void _ShowBuildRevision()
        {
            UILabel label = this._GetControlByResourceID<UILabel>("bottom/labelGroup/labelVersion");
            string relVersion = string.Empty;
            string relNum = string.Empty;
            UnityEngine.Object textAssetObject = UnityEngine.Resources.Load("BuildRevision");
            if (textAssetObject != null)
            {
                UnityEngine.TextAsset relAsset = textAssetObject as UnityEngine.TextAsset;
                if (relAsset != null)
                {
                    string textFile = relAsset.text;
                    string[] textStrings = textFile.Split('\n');
                    if (textStrings.Length >= 2)
                    {
                        relVersion = textStrings[0];
                        relVersion = relVersion.Substring(0, 7);
                        relNum = textStrings[1];
                        Console.WriteLine("Svn版本号:" + textStrings[0] + "//Git版本号:" + textStrings[1]);
                    }
                }
            }

            string version_str = Game.Instance.GetLuaI18NString("user_login_ok_first_log_title_version");
            string version_json_str = Game.Instance.GetLuaI18NString("user_login_ok_client_version");
            string data_str = Game.Instance.GetLuaI18NString("user_login_ok_received_data");
            string res_str = string.Format("{0}", MetadataManager.Instance.GetMetadataVersion());
            string lua_svn_str = Lua.LuaManager.Instance.svnRevision;
            string lua_git_str = Lua.LuaManager.Instance.gitRevision.Substring(0, 7);

            string versionText = version_str + ":" + relVersion + " | " + version_json_str + ":" + relNum;
            versionText += " | " + data_str + ":" + res_str + "(SVN:" + lua_git_str + "-GIT:" + lua_svn_str;
            label.text = versionText;
        }

        /// <summary>
        /// Shows or hides the replay button according to TitleMovieConfig.isPlay_Android; without
        /// that config, the button keeps its current state.
        /// </summary>
        void _InitReplay()
        {
            var btnReplay = this._GetControlByResourceID<Transform>("bottom/button_replay").gameObject;

            var titleMovieConfig = MetadataManager.Instance.GetConfig<TitleMovieConfig>();
            if (btnReplay == null || titleMovieConfig == null)
            {
                return;
            }

            btnReplay.SetActiveEx(titleMovieConfig.isPlay_Android);
        }

        /// <summary>
        /// Skipped on Android. Reuses an MBAcceleration already on the logo object or adds one, so
        /// repeated shows do not stack components; Tick then drives it.
        /// </summary>
        void _InitAcceleration()
        {
            if (os.isAndroid)
                return;

            var transform = _transform.DeepFindEx("bottom/button_logo");
            if (transform != null)
            {
                _mbAcceleration = transform.gameObject.GetComponent<MBAcceleration>();
                if (_mbAcceleration == null)
                {
                    _mbAcceleration = transform.gameObject.AddComponent<MBAcceleration>();
                }
            }
        }

        /// <summary>
        /// Falls back in order: first the saved id (0 when none is saved), then the recommended
        /// server when the saved id is negative or FindServerInfo cannot resolve it. Example: a
        /// saved id of 12 with no matching server becomes -1 and then the recommended id.
        /// </summary>
        void _InitServerBar()
        {
            int serverId = GameServerLoader.LoadServerId(0);
            ServerInfo server = null;
            if (serverId >= 0)
            {
                server = GameServerSelector.FindServerInfo(serverId);
            }

            if (server == null)
            {
                serverId = -1;
            }

            if (serverId == -1)
            {
                serverId = GameServerSelector.GetRecommendServerId();
            }

            // Stores the chosen id in the selector, so _OnClickStartButton and _Refersh read the
            // same server.
            GameServerSelector.SetServerId(serverId);

            _SetServerInfo(serverId);
        }

        protected override void _OnHideImpl()
        {
            _userNamePanel.OnHide();
        }

        /// <summary>
        /// Clearing the acceleration reference stops Tick from driving it; the panel and the static
        /// server event are detached as well.
        /// </summary>
        protected override void _DisposeImpl()
        {
            _mbAcceleration = null;

            _userNamePanel.OnDispose();

            GameServerSelector.OnServerSelected -= _HandleOnServerSelected;
        }

        /// <summary>
        /// Example: needCheckSdkLogin set to 5 drops by one on each call. CheckSdkLogin runs on the
        /// fifth call, when the value is 1, and leaves the counter at 0.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (_startLoginTimer.IsNotExceed())
            {
                _startLoginTimer.Increase(deltaTime);
            }

            if (_mbAcceleration != null)
            {
                _mbAcceleration.Tick(deltaTime);
            }

            if (needCheckSdkLogin > 0)
            {
                if (needCheckSdkLogin == 1)
                    CheckSdkLogin();
                needCheckSdkLogin--;
            }
        }

        /// <summary>
        /// Presses are ignored while _startLoginTimer has not run out. Otherwise the timer is reset
        /// to 1.2 before validation, so even a rejected attempt starts the wait. Empty fields
        /// produce a localized hint. When both fields are filled, an AccountLoginTask starts for
        /// the controller and the username is saved to the user config.
        /// </summary>
        public void OnAccountLogin()
        {
            if (!_startLoginTimer.IsNotExceed())
            {
                _startLoginTimer.Redefine(1.2f);

                if (string.IsNullOrEmpty(UserName))
                {
                    if (string.IsNullOrEmpty(Password))
                    {
                        MessageHint.Show(LocaleConfig.input_both_hint_text);
                        return;
                    }
                    else
                    {
                        MessageHint.Show(LocaleConfig.input_username_hint_text);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(Password))
                    {
                        MessageHint.Show(LocaleConfig.input_password_hint_text);
                        return;
                    }
                    else
                    {
                        var task = new AccountLoginTask(_controller);
                        task.Start();

                        var configManager = Client.UserConfig.GameUserConfigManager.Instance;
                        configManager.SaveValue(Client.UserConfig.UserConfigs.Account, UserName);
                    }
                }

                DotStatistics.Statistics(110);
            }
        }
        
        /// <summary>
        /// Passes the new id to the controller, then refreshes the labels from the selector's
        /// current id rather than from the argument.
        /// </summary>
        void _HandleOnServerSelected(int serverId)
        {
            _controller.SelectServerById(serverId);

            _Refersh();
        }
        
        void _Refersh()
        {
            int serverId = GameServerSelector.GetServerId();

            _SetServerInfo(serverId);
        }
        
        /// <summary>
        /// An unknown id logs a warning and leaves the labels unchanged. The server name comes from
        /// ServerListFileTools rather than from the server info itself.
        /// </summary>
        void _SetServerInfo(int serverId)
        {
            var server = GameServerSelector.GetServerInfo(serverId);
            if (server == null)
            {
                Console.Warning.WriteLine("Can't found the server which id is {0}", serverId.ToString());
                return;
            }

            var showIdStr = server.show_id.ToString();
            if (LocaleConfig != null)
            {
                showIdStr = string.Format(LocaleConfig.server_show_id_text, server.show_id.ToString());
                showIdStr = string.Empty;
            }
            var serverName = ServerListFileTools.Instance.GetServerName(server);

            _labelServerShowId1.SetTextEx(showIdStr);
            _labelServerName1.SetTextEx(serverName);
        }

        /// <summary>
        /// The checks run in order, and each failure ends the press. They are SDK login (starting
        /// one if needed), a failed resource download, no resolvable server, and a closed server
        /// unless GameServerShower.ShowHideServer is set. Only after all pass is the id saved and
        /// OnAccountLogin called.
        /// </summary>
        void _OnClickStartButton(GameObject go)
        {
            if (MessageListenerManager.Instance.HasSdk)
            {
                if (!MessageListenerManager.Instance.IsLogined)
                {
                    SystemApi systemApi = new SystemApi();
                    systemApi.Login();
                    return;
                }
            }            

            if (Downloader.downloadError)
            {
                //弹出提示串重新加资源
                MessageHint.Show(LocaleConfig.hint_res_download_err);
                return;
            }

            var serverId = GameServerSelector.GetServerId();
            var server = GameServerSelector.GetServerInfo(serverId);
            if (server == null)
            {
                MessageBox.Show(LocaleConfig.error.text, LocaleConfig.please_select_a_server.text, LocaleConfig.ok.text);
                return;
            }

            if (!GameServerShower.ShowHideServer && !server.is_open)
            {
                MessageBox.Show(LocaleConfig.hint.text, server.not_open_hint, LocaleConfig.ok.text);
                return;
            }

            GameServerLoader.SaveServerId(serverId);

            OnAccountLogin();
        }

        /// <summary>
        /// Opens the server list by making its controller visible; a selection there reaches this
        /// window through OnServerSelected.
        /// </summary>
        void _OnClickServerButton(GameObject go)
        {
            var controller = UIControllerManager.Instance.GetController<UIServerSelectController>();
            controller.Visible = true;
        }

        void _OnClickUserButton(GameObject go)
        {
            _userNamePanel.OnOpen();
        }

        void _OnClickReplayMovie(GameObject go)
        {
            Game.Instance.SwitchToTitleMovieLoading();
        }

        /// <summary>
        /// UserName and Password read the panel's inputs, and return an empty string only when the
        /// panel has not been created.
        /// </summary>
        public string UserName
        {
            get
            {
                if (_userNamePanel != null)
                {
                    return _userNamePanel.InputUsername.value;
                }

                return string.Empty;
            }
        }
        
        public string Password
        {
            get
            {
                if (_userNamePanel != null)
                {
                    return _userNamePanel.InputPassword.value;
                }

                return string.Empty;
            }   
        }

        UILabel _labelServerShowId1;
        UILabel _labelServerName1;
        MBAcceleration _mbAcceleration;
        UIUserNamePanel _userNamePanel;

        /// <summary>
        /// Shared by all instances; it is created with 1.2 and set back to that value by
        /// OnAccountLogin.
        /// </summary>
        static Counter _startLoginTimer = new Counter(1.2f);
    }
}
