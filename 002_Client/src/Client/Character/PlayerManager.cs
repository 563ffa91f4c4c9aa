/*
 * Keeps every character in one table keyed by integer id, and Init adds the host player under id
 * 0. Players are created, looked up and destroyed by id. Tick advances each live character once
 * per call, working from a snapshot of the table. Only subclasses can assign Instance. Dispose
 * destroys every character and empties the table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Client.Character
{
	/// <summary>
	/// 玩家对象管理器
	/// </summary>
	[Lua.Wrappable]
	public abstract class PlayerManager : System.IDisposable, Unique.ITickable
    {
        private readonly CharacterTable _players;
        private Unique.Collections.ClientTable<int, Character>.Snapshot _tickingPlayers;
        private readonly HostPlayer _hostPlayer;

        protected PlayerManager()
        {
            _players = new CharacterTable(16);
            _hostPlayer = new HostPlayer();
        }

		/// <summary>
		/// 玩家管理器单例
		/// </summary>
		public static PlayerManager Instance { get; protected set; }

		public void Init()
		{
			// Registers the host under id 0, so CreatePlayer(0) afterwards returns the host
			// instead of making a new Player.
			_AddPlayer(0, _hostPlayer);
		}

		public void Dispose()
		{
            int count = _players.Count;
            if (count > 0)
            {
                _players.Values.ForEach((Character player) => { player.Destroy(); });
                _players.Clear();
            }
		}
		
		/// <summary>
		/// 获取主角
		/// </summary>
		public HostPlayer GetHostPlayer()
		{
			return _hostPlayer;
		}

		public bool IsPlayer(int id)
		{
			return this.HasPlayer(id);
		}

		/// <summary>
		/// True for any character stored under the id, even one that is not a Player; GetPlayer
		/// still returns null for such an entry.
		/// </summary>
		public bool HasPlayer(int id)
		{
			return this._HasPlayer(id);
		}
		
		/// <summary>
		/// 获取玩家对象
		/// </summary>
		public Player GetPlayer(int id)
		{
			return this._GetPlayer(id);
		}

		internal Unique.Collections.SortedTable<int, Character>.ValueList GetAllPlayers()
		{
			return this._players.Values;
		}

		/// <summary>
		/// 创建新玩家，如果已存在则返回已存在的玩家
		/// </summary>
		public Player CreatePlayer(int id)
		{
			Player newPlayer = this._GetPlayer(id);
			if (newPlayer == null)
			{
				newPlayer = new Player();
				this._AddPlayer(id, newPlayer);
			}
			return newPlayer;
		}

		/// <summary> 
		/// 销毁玩家
		/// </summary>
		public bool DestroyPlayer(int id, System.Action<Player> onRemoved = null)
		{
			// The callback runs before Destroy, so it still sees the player intact. The entry
			// leaves the table only after Destroy.
			Player player = this._GetPlayer(id);
			if (player != null)
			{
                if (onRemoved != null)
				    onRemoved(player);
				player.Destroy();
				this._RemovePlayer(id);
                return true;
			}
			return false;
		}

		public void Tick(float deltaTime)
		{
			// 逻辑Tick
			int count = this._players.Count;
			if (count > 0)
			{
				// Walks the snapshot, not the live table. Characters destroyed by an earlier Tick
				// in the same pass are skipped through IsDestroyed.
				this._players.GetSnapshot(ref this._tickingPlayers);
				
				for (int i = 0; i < count; i++)
				{
					Character player = this._tickingPlayers[i];
					if (!player.IsDestroyed)
					{
						player.Tick(deltaTime);
					}
				}
			}
		}

		internal void _AddPlayer(int id, Player player)
		{
			if (player == null)
			{
				return;
			}
			// Sets the id on the player, then stores it. Any entry already under that id is
			// replaced without being destroyed.
			player.ID = id;
			this._players[id] = player;
		}
		
		internal void _RemovePlayer(int id)
		{
			this._players.Remove(id);
		}

		private bool _HasPlayer(int id)
		{
			return this._players.ContainsKey(id);
		}

		private Player _GetPlayer(int id)
		{
			Character character;
			this._players.TryGetValue(id, out character);
			return character as Player;
		}
	}
}
