using System;
using System.Collections.Generic;
using Client;
using Client.Account;
using Client.Character;
using Client.InGameFSM;
using Client.Network;
using Client.UI.Controller;
using LanraRel;
using LanraRel.Bean;
using Unique.UIEngine;
using Xunit;

namespace Tests.Network
{
	/// <summary>
	/// The client's NetManager, session states, handlers and NetSender against the game-server
	/// stand-in on loopback: challenge, login, roles, SyncComplete and reconnecting.
	/// </summary>
	public class GameServerLoginTests
	{
		[Fact]
		public void LogsInCreatesARoleAndLogsItInUntilSyncComplete()
		{
			using (StandInServer server = new StandInServer())
			{
				Dictionary<long, RoleShowInfo> roles = null;
				AccountManager.Instance.OnAccountRolesChanged = r => roles = r;
				try
				{
					server.LoginUser();
					long rid = StandInServer.CreateRole("Alice");

					// A new login: UserLoginRe carries the account's role, which fills the role list.
					GameLanraRelManager.Instance.ApplyLogout();
					roles = null;
					server.LoginUser();
					StandInServer.Pump(() => roles != null);
					Assert.Equal("Alice", roles[rid].name);

					StandInServer.LoginRole(rid);
					Assert.True(AccountManager.Instance.CurrentRole.IsLogin);
					Assert.Equal(rid, PlayerInfoManager.Instance.GetHostPlayerInfo().RoleID);
					Assert.Equal(NetLoginState.RoleLogin, StandInServer.Client.GetSession().LoginState);
				}
				finally
				{
					AccountManager.Instance.OnAccountRolesChanged = null;
				}
			}
		}

		// ResponseRe with a non-zero retcode: no cipher, no UserLogin; the handler shows the error hint.
		[Fact]
		public void WrongPasswordIsRefusedAndShownAsAHint()
		{
			using (StandInServer server = new StandInServer())
			{
				UIMessageHintController hint = null;
				UIControllerManager.Instance.LoadUI<UIMessageHintController>(c => { hint = c; c.Visible = false; });
				StandInServer.Pump(() => hint != null);

				server.Login("wrong");
				StandInServer.Pump(() => hint.Visible);
				Assert.Equal(NetLoginState.OffLine, StandInServer.Client.GetSession().LoginState);
				Assert.Equal(1, server.Count("login refused"));
				Assert.Equal(0, server.Count("logged in"));
			}
		}

		[Fact]
		public void ATakenRoleNameIsRefusedAsDuplicated()
		{
			using (StandInServer server = new StandInServer())
			{
				CreateRoleServerReply? refused = null;
				AccountManager.Instance.OnRoleCreatedFailure = r => refused = r;
				try
				{
					server.LoginUser();
					StandInServer.CreateRole("Alice");
					AccountManager.Instance.CurrentRole.AskCreateRole("Alice");
					StandInServer.Pump(() => refused != null);
					Assert.Equal(CreateRoleServerReply.DuplicatedName, refused);
				}
				finally
				{
					AccountManager.Instance.OnRoleCreatedFailure = null;
				}
			}
		}

		// Deleting a role other than the selected one: the success reply removes that role, and the
		// selection stays.
		[Fact]
		public void DeletingAnUnselectedRoleRemovesItAndKeepsTheSelection()
		{
			using (StandInServer server = new StandInServer())
			{
				Dictionary<long, RoleShowInfo> roles = null;
				bool? deleted = null;
				AccountManager.Instance.OnAccountRolesChanged = r => roles = r;
				AccountManager.Instance.OnRoleDeleted = (ok, code) => deleted = ok;
				try
				{
					server.LoginUser();
					long alice = StandInServer.CreateRole("Alice");
					long bob = StandInServer.CreateRole("Bob");
					GameLanraRelManager.Instance.ApplyLogout();
					roles = null;
					server.LoginUser();
					StandInServer.Pump(() => roles != null && roles.Count == 2);

					Role role = AccountManager.Instance.CurrentRole;
					role.OnSelectRole(alice);
					role.AskDeleteRole(bob);
					StandInServer.Pump(() => deleted != null);

					Assert.True(deleted);
					Assert.Equal(alice, role.SelectedRoleId);
					Assert.False(role.RoleShowInfoDic.ContainsKey(bob));
					Assert.True(role.RoleShowInfoDic.ContainsKey(alice));
				}
				finally
				{
					AccountManager.Instance.OnAccountRolesChanged = null;
					AccountManager.Instance.OnRoleDeleted = null;
				}
			}
		}

		// Reconnecting -> Reconnected -> (challenge, login with the first password again, role
		// login) -> Connected; ReconnectTask puts back the health the host had when it started.
		[Fact]
		public void ADroppedLinkReconnectsLogsTheRoleInAgainAndKeepsTheHostsHealth()
		{
			using (StandInServer server = new StandInServer())
			{
				server.LoginUser();
				StandInServer.LoginRole(StandInServer.CreateRole("Alice"));
				CharacterData data = PlayerManager.Instance.GetHostPlayer().GetCharacterData();
				data.HealthPoint.Redefine(0, data.HealthPoint.Max, 37);

				StandInServer.DropLink();
				LoadingMainCityStateUtility.Instance.ServerSyncCompleted = false;
				StandInServer.Pump(() => StandInServer.State == NetStateType.Reconnected);
				// What a rebuild from the server's data would leave while the role logs in again.
				data.HealthPoint.Redefine(0, data.HealthPoint.Max, 5);
				StandInServer.Pump(() => StandInServer.State == NetStateType.Connected && LoadingMainCityStateUtility.Instance.ServerSyncCompleted);

				Assert.Equal(37, data.HealthPoint.Value);
				Assert.Equal(2, server.Count("logged in"));
				Assert.Equal(NetLoginState.RoleLogin, StandInServer.Client.GetSession().LoginState);
			}
		}

		// A request made while the link is down is kept and sent once the role is back (ConnectedState
		// resends the unconfirmed beans): the server's clock reaches the client.
		[Fact]
		public void ARequestMadeWhileTheLinkIsDownIsSentAfterTheReconnect()
		{
			long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			using (StandInServer server = new StandInServer())
			{
				server.LoginUser();
				StandInServer.LoginRole(StandInServer.CreateRole("Alice"));
				StandInServer.DropLink();
				StandInServer.Pump(() => StandInServer.State == NetStateType.Reconnecting);

				NetSender.Instance.Send_GetSystemTime();
				StandInServer.Pump(() => StandInServer.State == NetStateType.Connected);
				StandInServer.Pump(() => GameSyncTimeManager.Instance.GetServerStartMS() >= before);
			}
		}

		// A request under a 20 s transaction (EnlargeBag) that gets no answer keeps its transaction
		// waiting, so the same request is refused a few frames later.
		[Fact]
		public void AnUnansweredRequestIsNotSentAgainAFewFramesLater()
		{
			using (StandInServer server = new StandInServer())
			{
				server.LoginUser();
				StandInServer.LoginRole(StandInServer.CreateRole("Alice"));
				Assert.True(StandInServer.Client.SendDirect(EnlargeBag.create()));
				int frames = 0;
				StandInServer.Pump(() => ++frames > 10);
				Assert.False(StandInServer.Client.SendDirect(EnlargeBag.create()));
			}
		}

		// With no role selected the link is not reconnectable: the client goes back to account login.
		[Fact]
		public void ALinkDroppedBeforeARoleIsChosenIsNotReconnected()
		{
			using (StandInServer server = new StandInServer())
			{
				server.LoginUser();
				StandInServer.DropLink();
				StandInServer.Pump(() => StandInServer.State == NetStateType.Disconnected && server.Count("closed") == 1);
				int frames = 0;
				StandInServer.Pump(() => ++frames > 50);
				Assert.Equal(NetStateType.Disconnected, StandInServer.State);
				Assert.Equal(1, server.Count("connected"));
			}
		}
	}
}
