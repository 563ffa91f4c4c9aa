// Stand-in for the game server's side of one client connection: handshake, RC4, and the replies the client's handlers read.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using LanraRel;
using LanraRel.Bean;

namespace GameServer
{
	using Console = System.Console;

	/// <summary>
	/// One client socket, served on its own thread. Frames are UInt(type) UInt(length) body both
	/// ways; after the challenge handshake both directions run through RC4 keyed with
	/// userPass ‖ nonce, as the client's ResponseReHandler keys them.
	/// </summary>
	public sealed class Connection
	{
		/// <summary>ResponseRe code for an unknown account or a wrong password.</summary>
		public const int LoginRefused = 1;
		/// <summary>CreateRoleRe code the client reads as CreateRoleServerReply.DuplicatedName.</summary>
		public const int NameTaken = 1;

		private static readonly Dictionary<int, Func<IBean>> _beans = new Dictionary<int, Func<IBean>>
		{
			{ Response.BEAN_TYPE, () => new Response() },
			{ UserLogin.BEAN_TYPE, () => new UserLogin() },
			{ GetRoleList.BEAN_TYPE, () => new GetRoleList() },
			{ GetRandomName.BEAN_TYPE, () => new GetRandomName() },
			{ CreateRole.BEAN_TYPE, () => new CreateRole() },
			{ DeleteRole.BEAN_TYPE, () => new DeleteRole() },
			{ RoleLogin.BEAN_TYPE, () => new RoleLogin() },
			{ RoleLogout.BEAN_TYPE, () => new RoleLogout() },
			{ GetSystemTime.BEAN_TYPE, () => new GetSystemTime() },
			{ EnterStage.BEAN_TYPE, () => new EnterStage() },
			{ CompleteStage.BEAN_TYPE, () => new CompleteStage() },
		};

		private readonly Socket _sock;
		private readonly World _world;
		private readonly Octets _nonce = new Octets(RandomNumberGenerator.GetBytes(16));
		private RC4Filter _filter;
		private bool _inputOn;
		private bool _outputOn;
		private string _user;
		private World.Role _role;

		public Connection(Socket sock, World world)
		{
			_sock = sock;
			_world = world;
		}

		public void Run()
		{
			string peer = _sock.RemoteEndPoint.ToString();
			try
			{
				Send(new Challenge(_nonce));
				OctetsStream buffer = new OctetsStream();
				byte[] chunk = new byte[4096];
				int n;
				while ((n = _sock.Receive(chunk)) > 0)
				{
					if (_inputOn)
					{
						_filter.updateInput(chunk, 0, n);
					}
					buffer.append(chunk, 0, n);
					_Decode(buffer);
				}
			}
			catch (SocketException)
			{
			}
			catch (Exception ex)
			{
				Console.WriteLine("{0}: {1}", peer, ex.Message);
			}
			_sock.Close();
			Console.WriteLine("{0}: closed", peer);
		}

		/// <summary>
		/// Handles every whole frame in the buffer and keeps an unfinished one for the next read.
		/// </summary>
		private void _Decode(OctetsStream buffer)
		{
			int done = 0;
			try
			{
				while (!buffer.eos())
				{
					int type = buffer.unmarshalUInt();
					int len = buffer.unmarshalUInt();
					if (len > buffer.remain())
					{
						break;
					}
					int start = buffer.position();
					Func<IBean> make;
					IBean bean = _beans.TryGetValue(type, out make) ? make() : new KeepAlive();
					bean.unmarshal(buffer);
					if (buffer.position() - start != len)
					{
						throw new Exception("bean " + type + " is not " + len + " bytes long");
					}
					done = start + len;
					bool wasOn = _inputOn;
					_Handle(type, bean);
					if (_inputOn && !wasOn)
					{
						// The rest of this read came after Response, so it is already enciphered.
						_filter.updateInput(buffer.array(), done, buffer.size() - done);
					}
				}
			}
			catch (MarshalException)
			{
			}
			buffer.erase(0, done);
			buffer.setPosition(0);
		}

		private void _Handle(int type, IBean bean)
		{
			if (_user == null && type != Response.BEAN_TYPE)
			{
				return;
			}
			// The client keeps these until the server confirms their index (NetManager._IsCachableBean).
			if (bean.getPIndex() != 0 && !_IsUncachable(type))
			{
				Send(new ConfirmPIndex(bean.getPIndex()));
			}
			lock (_world.Lock)
			{
				switch (type)
				{
					case Response.BEAN_TYPE: _OnResponse((Response)bean); break;
					case UserLogin.BEAN_TYPE: _OnUserLogin(); break;
					case GetRoleList.BEAN_TYPE: _SendRoleList(); break;
					case GetRandomName.BEAN_TYPE: _OnGetRandomName(); break;
					case CreateRole.BEAN_TYPE: _OnCreateRole((CreateRole)bean); break;
					case DeleteRole.BEAN_TYPE: _OnDeleteRole((DeleteRole)bean); break;
					case RoleLogin.BEAN_TYPE: _OnRoleLogin((RoleLogin)bean); break;
					case RoleLogout.BEAN_TYPE: _OnRoleLogout((RoleLogout)bean); break;
					case GetSystemTime.BEAN_TYPE: _OnGetSystemTime(); break;
					case EnterStage.BEAN_TYPE: _OnEnterStage((EnterStage)bean); break;
					case CompleteStage.BEAN_TYPE: _OnCompleteStage(); break;
					case KeepAlive.BEAN_TYPE: break;
					default: Console.WriteLine("{0}: bean {1} not answered", _user, type); break;
				}
			}
		}

		private static bool _IsUncachable(int type)
		{
			return Array.IndexOf(new[] { KeepAlive.BEAN_TYPE, Response.BEAN_TYPE, UserLogin.BEAN_TYPE, GetRoleNum.BEAN_TYPE,
				CreateRole.BEAN_TYPE, RoleLogin.BEAN_TYPE, GetRoleList.BEAN_TYPE, GetRandomName.BEAN_TYPE, DeleteRole.BEAN_TYPE,
				RoleChangeName.BEAN_TYPE, GetNotice.BEAN_TYPE, GetCDInfo.BEAN_TYPE, GetOtherRoleInfos.BEAN_TYPE, UpdateBossHp.BEAN_TYPE,
				BuySaleGoods.BEAN_TYPE }, type) >= 0;
		}

		private void _OnResponse(Response bean)
		{
			string pass = _world.PasswordOf(bean.username);
			Octets userPass = pass != null ? Util.calcUserPass(bean.username, pass) : null;
			if (userPass == null || !_SameBytes(Util.calcResponse(userPass, _nonce), bean.response))
			{
				Console.WriteLine("{0}: login refused", bean.username);
				ResponseRe refused = new ResponseRe();
				refused.retcode = LoginRefused;
				Send(refused);
				return;
			}
			_user = bean.username;
			ResponseRe re = new ResponseRe();
			re.startMS = _world.StartMS;
			re.gsId = World.ServerId;
			Send(re);

			Octets key = userPass.append(_nonce);
			_filter = new RC4Filter();
			_filter.setInputKey(key.array(), key.size());
			_filter.setOutputKey(key.array(), key.size());
			_inputOn = true;
			_outputOn = true;
			Console.WriteLine("{0}: logged in", _user);
		}

		private static bool _SameBytes(Octets a, Octets b)
		{
			return a.size() == b.size() && a.array().AsSpan(0, a.size()).SequenceEqual(b.array().AsSpan(0, b.size()));
		}

		private void _OnUserLogin()
		{
			UserLoginRe re = UserLoginRe.create();
			re.userid = _user;
			re.roleShowInfos = _world.ShowInfosOf(_user);
			re.userNum = re.roleShowInfos.Count;
			Send(re);
		}

		private void _SendRoleList()
		{
			SyncSelfRoleShowInfo sync = SyncSelfRoleShowInfo.create();
			sync.roleShowInfos = _world.ShowInfosOf(_user);
			Send(sync);
		}

		private void _OnGetRandomName()
		{
			const string consonants = "bdfgklmnprstvz", vowels = "aeiou";
			string name;
			do
			{
				char[] c = new char[6];
				for (int i = 0; i < c.Length; i++)
				{
					string from = i % 2 == 0 ? consonants : vowels;
					c[i] = from[RandomNumberGenerator.GetInt32(from.Length)];
				}
				c[0] = char.ToUpperInvariant(c[0]);
				name = new string(c);
			} while (_world.IsNameTaken(name));
			GetRandomNameRe re = new GetRandomNameRe();
			re.name = name;
			Send(re);
		}

		private void _OnCreateRole(CreateRole bean)
		{
			CreateRoleRe re = CreateRoleRe.create();
			if (_world.IsNameTaken(bean.roleinfo.rolename))
			{
				re.retcode = NameTaken;
				Send(re);
				return;
			}
			RoleShowInfo show = _world.Create(_user, bean.roleinfo).Show;
			re.roleid = show.rid;
			re.roleinfo = new RoleInfo(show.name, show.gender, show.career, show.level, show.look, 0);
			Send(re);
			// Role.OnRoleLogin later looks up the HostPlayerInfo that only this sync creates.
			_SendRoleList();
		}

		private void _OnDeleteRole(DeleteRole bean)
		{
			World.Role role = _world.Find(_user, bean.roleId);
			if (role != null)
			{
				_world.RolesOf(_user).Remove(role);
			}
			DeleteRoleRe re = new DeleteRoleRe();
			re.ret = role != null ? 1 : 0;
			Send(re);
		}

		private void _OnRoleLogin(RoleLogin bean)
		{
			RoleLoginRe re = new RoleLoginRe();
			re.roleId = bean.roleId;
			_role = _world.Find(_user, bean.roleId);
			if (_role == null)
			{
				re.retcode = 1;
				Send(re);
				return;
			}
			// The stand-in plays no prologue: every role counts as having skipped it.
			re.isPassPrologue = 1;
			Send(re);
			Send(new SyncComplete());
		}

		private void _OnRoleLogout(RoleLogout bean)
		{
			RoleLogoutRe re = new RoleLogoutRe();
			if (_role != null && _role.Show.rid == bean.roleId)
			{
				_role = null;
			}
			else
			{
				re.retcode = 1;
			}
			Send(re);
		}

		private void _OnGetSystemTime()
		{
			DateTimeOffset now = DateTimeOffset.Now;
			GetSystemTimeRe re = new GetSystemTimeRe();
			re.time = now.ToUnixTimeMilliseconds();
			re.timezone = TimeZoneInfo.Local.Id;
			re.offset = (int)now.Offset.TotalMilliseconds;
			re.startServerMS = _world.StartMS;
			re.serverStartMS = _world.StartMS;
			Send(re);
		}

		private void _OnEnterStage(EnterStage bean)
		{
			EnterStageRe re = new EnterStageRe();
			if (_role == null)
			{
				re.retcode = 1;
				Send(re);
				return;
			}
			_role.EnteredStageId = bean.stageId;
			re.stageId = bean.stageId;
			re.difficulty = bean.difficulty;
			re.famNum = bean.famNum;
			re.mapWorkFamNum = bean.mapWorkFamNum;
			re.teamFamNum = bean.teamFamNum;
			Send(re);
		}

		private void _OnCompleteStage()
		{
			CompleteStageRe re = new CompleteStageRe();
			if (_role == null || _role.EnteredStageId < 0)
			{
				re.retcode = 1;
				Send(re);
				return;
			}
			_role.EnteredStageId = -1;
			re.stageVersion = ++_role.StageVersion;
			Send(re);
		}

		/// <summary>
		/// Frames a bean as NetManager._MarshalOneBean does and enciphers it once RC4 is on.
		/// </summary>
		private void Send(IBean bean)
		{
			OctetsStream os = new OctetsStream(bean.initSize() + 10);
			os.resize(10);
			bean.marshal(os);
			int plen = os.marshalUIntBack(10, os.size() - 10);
			os.setPosition(10 - (plen + os.marshalUIntBack(10 - plen, bean.Type())));
			if (_outputOn)
			{
				_filter.updateOutput(os.array(), os.position(), os.remain());
			}
			_sock.Send(os.array(), os.position(), os.remain(), SocketFlags.None);
		}
	}
}
