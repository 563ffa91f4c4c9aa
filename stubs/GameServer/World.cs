// Stand-in for the game server's store: the accounts it accepts and the roles created during this run.
using System;
using System.Collections.Generic;
using LanraRel.Bean;

namespace GameServer
{
	/// <summary>
	/// What the stand-in keeps for the run, shared by every connection (all access under one lock).
	/// </summary>
	public sealed class World
	{
		public readonly object Lock = new object();
		public readonly long StartMS = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		public const int ServerId = 1;

		private readonly Dictionary<string, string> _passwords;
		private readonly Dictionary<string, List<Role>> _roles = new Dictionary<string, List<Role>>();
		private long _lastRoleId;

		public World(Dictionary<string, string> passwords)
		{
			_passwords = passwords;
		}

		/// <summary>
		/// A role and what the server tracks about it beyond its show info.
		/// </summary>
		public sealed class Role
		{
			public RoleShowInfo Show;
			public int StageVersion;
			public int EnteredStageId = -1;
		}

		public string PasswordOf(string user)
		{
			string pass;
			return user != null && _passwords.TryGetValue(user, out pass) ? pass : null;
		}

		public List<Role> RolesOf(string user)
		{
			List<Role> list;
			if (!_roles.TryGetValue(user, out list))
			{
				list = new List<Role>();
				_roles.Add(user, list);
			}
			return list;
		}

		public List<RoleShowInfo> ShowInfosOf(string user)
		{
			return RolesOf(user).ConvertAll(r => r.Show);
		}

		public Role Find(string user, long roleId)
		{
			return RolesOf(user).Find(r => r.Show.rid == roleId);
		}

		/// <summary>
		/// Role names are unique over every account.
		/// </summary>
		public bool IsNameTaken(string name)
		{
			foreach (List<Role> list in _roles.Values)
			{
				if (list.Exists(r => r.Show.name == name))
				{
					return true;
				}
			}
			return false;
		}

		public Role Create(string user, CreateRoleInfo info)
		{
			RoleShowInfo show = RoleShowInfo.create();
			show.rid = ++_lastRoleId;
			show.name = info.rolename;
			show.gender = info.roleGender;
			show.career = info.roleCarrer;
			show.look = info.look;
			show.level = 1;
			show.gsId = ServerId;
			show.createMS = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			Role role = new Role { Show = show };
			RolesOf(user).Add(role);
			return role;
		}
	}
}
