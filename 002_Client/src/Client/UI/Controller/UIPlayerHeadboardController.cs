/*
 * Keeps one floating head board per spawned player, aligned with that player every frame.
 * Player-spawn events add or remove records in a list, and each record pairs the player ID, role
 * ID and GSID with a board cloned from the window's hidden prefab. Each Tick looks up the player
 * by ID and binds the board on first sight. It then toggles visibility with the player's active
 * state, moves the board to the player and, when the Lua battle-sync query at show time returned
 * true, refreshes its online flag. Setters addressed by ID forward to the matching board, or log
 * an error when there is none.
 */
using UnityEngine;
using System.Collections.Generic;
using Lua;
using LuaInterface;
using Client.UI.Window;
using Client.Character;
using Client.GameEvent;
using Client.Chat;
using Client.BattleSync;

namespace Client.UI.Controller
{
	public class UIPlayerHeadboardController : Unique.UIEngine.UIController<UIPlayerHeadboardWindow, UIPlayerHeadboardController>
	{
		/// <summary>
		/// One record per tracked player: ID is the key for every lookup, RID and GSID feed the
		/// online-state query, and Headboard is the cloned board.
		/// </summary>
		private struct HeadboardItemInfo
		{
			public int ID;
			public long RID;
			public int GSID;
			public UIPlayerHeadboard Headboard;
			public HeadboardItemInfo(int ID,long rid,int gsid,UIPlayerHeadboard headboard)
			{
				this.ID = ID;
				this.RID = rid;
				this.GSID = gsid;
				this.Headboard = headboard;
			}
		}
		/// <summary>
		/// A list rather than a dictionary; lookups scan it linearly, and _AddHeadboard refuses an
		/// ID already present, so each ID appears at most once.
		/// </summary>
		private List<HeadboardItemInfo> _dict;
		/// <summary>
		/// Computed once per show so Tick does not call into Lua for every board each frame.
		/// </summary>
		private bool _updateOnlineState;

		//事件处理
		private void _onPlayerSpawned(GameEventArgs args)
		{
			PlayerSpawnedEvent arg = args as PlayerSpawnedEvent;
			// True adds a board for the event's player; false removes it by the ID of its client
			// character.
			if(arg.Spawned)
			{
				_AddHeadboard(arg.player.player);
			}
			else
			{
				_RemoveHeadboard(arg.player.ClientCharacter.ID);
			}
		}
		protected override string _WindowResource {get {return "_Window/Player_head_board";}}
		protected override void _OnLoadImpl()
		{
			// Tick and the setters assume this list exists, so load must run before them.
			_dict = new List<HeadboardItemInfo>();
			GameEventManager.Instance.SubscribeEvent(GameEvents.PlayerSpawned, _onPlayerSpawned);
			base._OnLoadImpl();
		}
		protected override void _OnDisposeImpl()
		{
			GameEventManager.Instance.UnsubscribeEvent(GameEvents.PlayerSpawned, _onPlayerSpawned);
			_dict.Clear();
			base._OnDisposeImpl();
		}
		
		protected override void _OnShowImpl()
		{
			// Recomputed on every show, so a change in battle-sync use takes effect the next time
			// the window is shown.
			_updateOnlineState = _NeedUpdateOnlineState();

			base._OnShowImpl();
		}
		
		//tick
		public override void Tick(float deltaTime)
		{
			base.Tick(deltaTime);
			for(int i = 0;i < _dict.Count;++i)
			{
				HeadboardItemInfo info = _dict[i];
				Player player = PlayerManager.Instance.GetPlayer(info.ID);
				// A record whose player is not found is skipped, not removed; only the despawn
				// event removes records.
				if (player == null) continue;
				// Binding happens here rather than at spawn. SetOwner binds only once player info
				// exists, so this retries every frame until it does.
				if(!info.Headboard.Initialized)
				{
					info.Headboard.SetOwner(player);
				}

				bool active = player.IsActive();
				// An active player always shows its board, but an inactive one hides it only when
				// HideInactive is set; otherwise the board stays visible.
				if (active != info.Headboard.gameObject.activeSelf)
				{
					if (active)
					{
						info.Headboard.gameObject.SetActive(true);
					}
					else if (info.Headboard.HideInactive)
					{
						info.Headboard.gameObject.SetActive(false);
					}
				}
				
				// Hidden boards skip both the screen projection and the online query.
				if (info.Headboard.gameObject.activeSelf)
				{
					info.Headboard.UpdatePosition(player.GetPosition(Space.World));
					
					if (_updateOnlineState)
					{
						info.Headboard.Online = BattleSyncManager.Instance.GetOnline(info.RID,info.GSID);
					}
				}
			}
		}

        
		public void ShowHp(int ID,bool show,int style)
		{
			UIPlayerHeadboard board = _GetHeadboard(ID);
			if(board != null)
			{
				board.ShowHp(show);
				board.SetHpStyle(style);
			}
			else
			{
				Console.Error.WriteLine("ShowPetHp:cant not found pet1 headboard! id = " + ID);
			}
		}
	    
	    public void SetLevel(int ID, int level)
	    {
            UIPlayerHeadboard board = _GetHeadboard(ID);
            if (board != null)
            {
                board.SetLevel(level);
            }
            else
            {
                Console.Error.WriteLine("ShowPetHp:cant not found pet1 headboard! id = " + ID);
            }
        }

        public void SetHideInactive(int ID, bool hide)
        {
            UIPlayerHeadboard board = _GetHeadboard(ID);
            if (board != null)
            {
                board.HideInactive = hide;
            }
            else
            {
                Console.Error.WriteLine("ShowPetHp:cant not found pet1 headboard! id = " + ID);
            }
	    }

	    public void SetNameColor(int ID, float r, float g, float b)
	    {
            UIPlayerHeadboard board = _GetHeadboard(ID);
            if (board != null)
            {
                board.SetNameColor(r,g,b);
            }
            else
            {
                Console.Error.WriteLine("SetNameColor:cant not found  headboard! id = " + ID);
            }
	    }

        public void SetName(int ID, string name)
        {
            UIPlayerHeadboard board = _GetHeadboard(ID);
            if (board != null)
            {
                board.SetName(name);
            }
            else
            {
                Console.Error.WriteLine("SetName:cant not found  headboard! id = " + ID);
            }
        }

		/// <summary>
		/// Fetches the BattleSyncUtility instance through the Lua __Client accessor and calls its
		/// GetUsingBattleSync. A missing table or function logs an error and yields false, and
		/// false is also passed as the default for reading the boolean result.
		/// </summary>
		private bool _NeedUpdateOnlineState()
		{
			LuaFunction lf = LuaManager.Instance.GetLuaFunction("__Client");
			LuaResult result = lf.CallFunc("Client.BattleSync.BattleSyncUtility.Instance");
			LuaTable ins = result.GetObject() as LuaTable;
			if (ins == null)
			{
				Console.Error.WriteLine("_InTagMatch: cant not find table!");
				return false;
			}
			
			LuaFunction func = ins["GetUsingBattleSync"] as LuaFunction;
			if (func == null)
			{
				Console.Error.WriteLine("_InTagMatch: cant not find function!");
				return false;
			}
			
			return func.CallFunc().GetBoolean(false);
		}
		private void _AddHeadboard(Player player)
		{
			// A repeated spawn event for the same ID is ignored.
			if(_GetHeadboard(player.ID) != null)
			{
				return;
			}
			
			GameObject go = GameObjectCreator.Instantiate<GameObject>(_window.Prefab.gameObject,UIPlayerHeadboardWindow.Layout.InstanceTag);
			go.name = "Player_Headboard_" + player.ID;
			// Activation is needed because the window deactivates the prefab when it initialises.
			go.SetActive(true);
			UIPlayerHeadboard headboard =go.GetComponent(typeof(UIPlayerHeadboard)) as UIPlayerHeadboard;
			// Parented under the window with unit scale so the clone renders in the window's
			// space.
			headboard.transform.parent = _window.transform;
			headboard.transform.localScale = Vector3.one;
			// The board is initialised but still unbound; Tick binds it later through SetOwner.
			headboard.Initialise();
			_dict.Add(new HeadboardItemInfo(player.ID,player.RoleID,player.GSID,headboard));
		}

		private void _RemoveHeadboard(int ID)
		{
			UIPlayerHeadboard board = _GetHeadboard(ID);
			if(board != null)
			{
				// Widgets under the board are detached from the parent panel before the object is
				// destroyed; the parent is the window set in _AddHeadboard.
				UIPanel panel = board.transform.parent.GetComponent(typeof(UIPanel)) as UIPanel;	
				foreach(UIWidget widget in board.GetComponentsInChildren<UIWidget>(true))
				{
					panel.RemoveWidget(widget);
				}
				Object.Destroy(board.gameObject);
				
				// Removes every record with this ID; there is at most one because _AddHeadboard
				// refuses duplicates.
				_dict.RemoveAll(item => item.ID == ID);
			}
		}
		
		/// <summary>
		/// Linear scan returning the first matching board or null; the setters, add and remove all
		/// go through it.
		/// </summary>
		private UIPlayerHeadboard _GetHeadboard(int ID)
		{
			for(int i = 0;i < _dict.Count;++i)
			{
				HeadboardItemInfo info = _dict[i];
				if(info.ID == ID)
				{
					return _dict[i].Headboard;
				}
			}
			return null;
		}
	}
}
