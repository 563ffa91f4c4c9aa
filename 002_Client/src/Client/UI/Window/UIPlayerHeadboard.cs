/*
 * Draws one player's head board: a name label carrying the level, an optional HP bar, a level
 * badge and a title. After Initialise looks up the child controls, SetOwner binds the board once
 * the player's info exists. It then builds the name from a localised format, shows the title, and
 * subscribes to title and level changes, which dispose unsubscribes. Each frame UpdatePosition
 * projects the player's position, lifted by the title height, into UI space and pushes the health
 * ratio into the bar when it changed. Setting Online to false appends a localised offline suffix
 * to the stored name.
 */
using System;
using UnityEngine;
using Unique;
using Lua;
using Metadata;
using LuaInterface;
using Client;
using Client.GameEvent;
using Client.Character;
using Client.BattleSync;
using Client.InGameFSM;
using Unique.UIEngine;

namespace Client.UI.Window
{
	public class UIPlayerHeadboard : UIWindowBase
	{
		private UIProgressBar _hpBarProgress;
		/// <summary>
		/// Last health ratio written to the bar, 0 to 1; starting at 1 means a full-health player
		/// causes no write.
		/// </summary>
		private float _oldHp;
		
		private bool _online;
		/// <summary>
		/// Suffix appended when offline; stays empty if no locale config is found.
		/// </summary>
		private string _offlineText;
		
		/// <summary>
		/// -1 means unbound; Initialized tests it against zero.
		/// </summary>
		private int _playerID;
		private PlayerInfo _playerInfo;
		
		private UILabel _nameLabel;
		/// <summary>
		/// Name text without the offline suffix, so toggling Online can restore it.
		/// </summary>
		private string _nameText;

        /// <summary>
        /// World-space lift above the player's position.
        /// </summary>
        private float _titleHeight;
		
		private Transform _levelContainer;
		private UILabel _levelLabel;

        private Transform _title;
        private UILabel _titleName;
        private UISprite _titleBackground;

		/// <summary>
		/// Read by the controller: when true, an inactive player's board is hidden. Initialise sets
		/// it to true.
		/// </summary>
		public bool HideInactive { get; set; }
		
		public bool Online
		{
			get 
			{
				return _online;
			}
			
			set
			{
				// Unchanged values return early, so the controller can assign this every frame
				// without rewriting the label.
				if (_online == value)
				{
					return;
				}
                
                _CheckHideName();
				
				_online = value;
				
				if (_online)
				{
					_nameLabel.text = _nameText;
				}
				else
				{
					_nameLabel.text = _nameText + _offlineText;
				}
			}
		}
		
		public UIPlayerHeadboard()
		{
			_oldHp = 1.0f;
			_online = true;
			_offlineText = string.Empty;
			
			_playerID = -1;
			_nameText = string.Empty;
		}
		
		protected override void _InitialiseImpl()
		{
			// name label
			_nameLabel = _GetControlByResourceID<UILabel>(UIPlayerHeadboardWindow.Layout.NameLabel);
			
			// hp
			_hpBarProgress = _GetControlByResourceID<UIProgressBar>(UIPlayerHeadboardWindow.Layout.HpBarProgress);
			
			// level
			_levelContainer = _GetControlByResourceID<Transform>(UIPlayerHeadboardWindow.Layout.LevelContainer);
			_levelLabel = _GetControlByResourceID<UILabel>(UIPlayerHeadboardWindow.Layout.LevelLabel);

            // title
		    _title = _GetControlByResourceID<Transform>(UIPlayerHeadboardWindow.Layout.TitleContainer);
		    // Stays hidden until _RefreshTitle finds a title for the bound player.
		    _title.gameObject.SetActive(false);
		    _titleBackground = _GetControlByResourceID<UISprite>(UIPlayerHeadboardWindow.Layout.TitleBG);
		    _titleName = _GetControlByResourceID<UILabel>(UIPlayerHeadboardWindow.Layout.TitleName);

			// Resets the binding so this board counts as unbound until SetOwner succeeds.
			_playerID = -1;
			_playerInfo = null;
			_oldHp = 1.0f;
			HideInactive = true;
			_online = true;
			
			var offlineConfig = MetadataManager.Instance.GetConfig<RoleLocaleConfig>(false);
			if (offlineConfig != null)
			{
				_offlineText = offlineConfig.player_offline_text;
			}
						
			// The HP bar and level badge start hidden until the controller turns them on.
			ShowHp(false);
			
			SetLevel(0);
		}
		
		protected override void _DisposeImpl()
 		{
            if (_playerInfo != null)
            {
                _playerInfo.OnRoleTitleChanged -= _HandleOnRoleTitleChanged;
                _playerInfo.OnRoleLevelChanged -= _HandleOnRoleLevelChanged;
                _playerInfo = null;
            }
		}
		
		public void SetOwner(Player player)
		{
		    PlayerInfo info;
			// Binds only once: after _playerID is set, later calls do nothing. If the player has
			// no info yet, nothing changes and the caller can retry.
			if (!Initialized)
            {
                if ((info = player.GetPlayerInfo()) != null)
                {
                    _playerInfo = info;
                    // For example, a TitleHeight of 2 lifts the board 2.5 units.
                    _titleHeight = info.TitleHeight + 0.5f;
                    _playerID = player.ID;
                    _RefreshMixedName();
                    _RefreshTitle();
                    info.OnRoleTitleChanged += _HandleOnRoleTitleChanged;
                    info.OnRoleLevelChanged += _HandleOnRoleLevelChanged;
                }
            }
		}

        private void _CheckHideName()
        {
            if (_nameLabel == null)
            {
                return;
            }

            // Hides the name label for players the monument or guild-war utilities report, and
            // shows it for all others.
            if (MonumentPlayerManager.Instance.IsMonumentPlayer(_playerID) ||
                GuildWarStateUtility.Instance.IsFsPlayer(_playerID))
            {
                Unique.UIEngine.ExtendedTransform.SetActiveEx(_nameLabel.transform, false);
            }
            else
            {
                Unique.UIEngine.ExtendedTransform.SetActiveEx(_nameLabel.transform, true);
            }
        }
		
		private void _RefreshMixedName()
		{
            _CheckHideName();

			if (_playerInfo != null)
			{
				string format = Game.Instance.GetLuaI18NString("HeadboardName");
				string name = _GetMixedName(_playerInfo);
				_nameLabel.SetTextEx(name);
				_nameText = name;
			}
		}
		
		private string _GetMixedName(PlayerInfo info)
		{
			// The localised format gets the level as {0} and the name as {1}; a format such as
			// "Lv.{0} {1}" with level 12 would give "Lv.12 " followed by the name.
			string format = Game.Instance.GetLuaI18NString("HeadboardName");
			return string.Format(format, info.Level, info.Name);
		}
		
		private void _HandleOnRoleTitleChanged(PlayerInfo info)
		{
            _RefreshTitle();
		}
		
		/// <summary>
		/// The event's arguments are ignored; the name is rebuilt from the bound player info.
		/// </summary>
		private void _HandleOnRoleLevelChanged(PlayerInfo arg1, int arg2, int arg3)
		{
			_RefreshMixedName();
		}

		public void ShowHp(bool show)
		{
			_hpBarProgress.gameObject.SetActive(show);
		}

		public void SetLevel(int level)
		{
			// A level of 0 or below hides the badge and leaves the old text; 7 shows "7".
			_levelContainer.SetActiveEx(level > 0);
			if (level > 0)
			{
				_levelLabel.text = level.ToString();
			}
		}

        public void SetHpStyle(int camp)
        {
            // The sign of camp picks one of three sprites: 0 gives the zero style, 3 gives the
            // positive style and -1 gives the negative style.
            string spriteName =
                (camp == 0
                    ? UIPlayerHeadboardWindow.Layout.HpStyleZero
                    : (camp > 0 ? UIPlayerHeadboardWindow.Layout.HpStylePositive : UIPlayerHeadboardWindow.Layout.HpStyleNegative));
            // Looks up the sprite under the HP bar control.
            _GetControlByResourceID<UISprite>(UIPlayerHeadboardWindow.Layout.HpBarSprite, _hpBarProgress)
                .spriteName = spriteName;
        }

	    public void SetNameColor(float r, float g, float b)
	    {
            _nameLabel.SetColorEx(new Color(r, g, b));
	    }

	    public void SetName(string name)
	    {
            _CheckHideName();
	        // Also stored in _nameText, so a later Online toggle works from this name.
	        _nameLabel.text = _nameText = name;
	    }

		public void UpdatePosition(Vector3 position)
		{
			// A player that no longer exists hides the board and skips all updates.
			var player = PlayerManager.Instance.GetPlayer(_playerID);
			if (player == null)
			{
				gameObject.SetActive(false);
				return;
			}
			
			// Without a main camera the board keeps its last position, but HP still updates.
			if (Camera.main != null)
			{
				position += Vector3.up * _titleHeight;
				
				// Converts world space to screen pixels with the main camera, then to the world
				// space of the UI camera for this object's layer at depth 0, so the board appears
				// above the player's head.
				position = Camera.main.WorldToScreenPoint(position);
				Camera UIcamera = UICameraManager.Instance.GetUICamera((UILayer)gameObject.layer);
				transform.position = UIcamera.ScreenToWorldPoint(new Vector3(position.x, position.y, 0.0f));
			}
			
			if (_hpBarProgress.gameObject.activeSelf)
			{
				RangeAttributeVariable hpVar = player.GetCharacterData().HealthPoint;
				// For example, 250 of 1000 gives 0.25. The bar is written only when the ratio
				// differs beyond Approximately.
				float hp = hpVar.Value / hpVar.Max;
				if (!Mathf.Approximately(_oldHp, hp))
				{
					_hpBarProgress.value = _oldHp = hp;
				}
			}
		}

		private void _RefreshTitle()
		{
            // A title is shown only when TitleId is above 0; otherwise the container is hidden.
            if (_playerInfo != null && _playerInfo.TitleId > 0)
            {
                if (_title != null && _titleName != null && _titleBackground != null)
                {
                    _title.gameObject.SetActive(true);

                    // Linear search of all title templates; the first one whose title_id matches
                    // wins.
                    TemplateTable table = MetadataManager.Instance.GetTemplateTable<TitleTemplate>(false);
                    foreach (var iter in table)
                    {
                        TitleTemplate template = iter.Value as TitleTemplate;
                        if (template != null && template.title_id == _playerInfo.TitleId)
                        {
                            _titleName.SetTextEx(template.name);
                            LuaFunction lf = LuaManager.Instance.GetLuaFunction("__Client");
                            // Colours come from Lua: GetQualityColorParam, given the template
                            // quality, returns color1 for the gradient bottom, color2 for the
                            // gradient top, color3 for the effect colour, and a background sprite
                            // name.
                            LuaTable messageConfiger = lf.CallFunc("Client.UI.Chat.ChatMessageConfiger").GetObject() as LuaTable;
                            LuaFunction getQualityColorParam = messageConfiger == null ? null : (messageConfiger["GetQualityColorParam"]) as LuaFunction;
                            if (getQualityColorParam != null)
                            {
                                LuaResult result = getQualityColorParam.CallFunc(template.quality);
                                LuaTable colorParam = result.GetObject() as LuaTable;
                                LuaTable color1 = colorParam["color1"] as LuaTable;

                                float r = Convert.ToSingle(color1["r"]);
                                float g = Convert.ToSingle(color1["g"]);
                                float b = Convert.ToSingle(color1["b"]);
                                float a = Convert.ToSingle(color1["a"]);

                                _titleName.gradientBottom = new Color(r, g, b, a);
                                
                                LuaTable color2 = colorParam["color2"] as LuaTable;

                                r = Convert.ToSingle(color2["r"]);
                                g = Convert.ToSingle(color2["g"]);
                                b = Convert.ToSingle(color2["b"]);
                                a = Convert.ToSingle(color2["a"]);

                                _titleName.gradientTop = new Color(r, g, b, a);
                                
                                LuaTable color3 = colorParam["color3"] as LuaTable;

                                r = Convert.ToSingle(color3["r"]);
                                g = Convert.ToSingle(color3["g"]);
                                b = Convert.ToSingle(color3["b"]);
                                a = Convert.ToSingle(color3["a"]);

                                _titleName.effectColor = new Color(r, g, b, a);
                                string bg = Convert.ToString(colorParam["spriteName"]);

                                _titleBackground.SetSpriteNameEx(bg);
                            }

                            // A non-empty pic_path overrides the background sprite chosen by
                            // quality.
                            if (template.pic_path != string.Empty)
                            {
                                _titleBackground.SetSpriteNameEx(template.pic_path);
                            }
                            break;    
                        }
                    }
                }
            }
            else if (_title != null)
            {
                _title.gameObject.SetActive(false);
            }
		}
		
		/// <summary>
		/// True once SetOwner has bound a player.
		/// </summary>
		public bool Initialized
		{
			get
			{
				return _playerID >= 0;
			}
		}
	}
}
