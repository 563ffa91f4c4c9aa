/*
 * Handles the server's reply to a connection request by branching on retcode. On 0 it installs an
 * RC4 filter on the connection, records the server start time and the game-server and charge
 * endpoints, then sends UserLogin. On any other code it logs the code with its configured
 * description. When the locale config is loaded, it then picks a dialog, queue or logout path for
 * that code. Codes that do not return early end in a hint box showing the description.
 */
namespace LanraRel.Handler
{
	using System;
	using LanraRel;
	using LanraRel.Bean;
	using UnityEngine;
	using Client.Account;
	using Metadata;
	using Client;
	using Unique;
	using Client.UI;

	/// <summary>
	/// 回应客户端连接请求
	/// </summary>
	public class ResponseReHandler 
	{
		public ResponseReHandler()
		{
		}
		
		public static void onProcess(NetManager manager, IBean _arg_)
		{
			LanraRel.Bean.ResponseRe bean = (LanraRel.Bean.ResponseRe)_arg_;

			if (bean.retcode == 0)
			{
				RC4Filter rc4Filter = new RC4Filter();
				// The session key is the user password bytes followed by the nonce bytes. Both
				// values come from the manager, cast to LanraRelClient, which throws if the
				// manager is any other type.
				Octets sessionkey = ((LanraRelClient)manager).GetUserPass().append(((LanraRelClient)manager).GetNonce());
				// Input and output get the same key, so both directions of the stream are keyed
				// identically.
				rc4Filter.setInputKey(sessionkey.array(), sessionkey.size());
				rc4Filter.setOutputKey(sessionkey.array(), sessionkey.size());
				((LanraRelClient)manager).SetFilter(rc4Filter);

				Client.GameLanraRelManager.Instance.StartMS = bean.startMS;

				AccountManager.Instance.GameServerId = bean.gsId;
				AccountManager.Instance.ChargeIp = bean.chargeIp;
				AccountManager.Instance.ChargePort = bean.chargePort;

				LanraRel.Bean.UserLogin req = LanraRel.Bean.UserLogin.create();
				manager.SendDirect(req);

				return;
			}

			string err = NetErrorInfoConfig.GetErrorDescription(bean.retcode);
			global::Console.WriteLine("Response ret:{0} {1}", bean.retcode, err);

			// If the locale config is not loaded, every non-zero code skips the special cases
			// below and only shows the hint.
			CommonLocaleConfig stub = MetadataManager.Instance.GetConfig<CommonLocaleConfig>(false);
			if (stub != null)
			{
				// Code 3 logs out but does not return; it matches none of the later branches and
				// still ends in the hint box.
				if (bean.retcode == 3)
				{
					SystemApi systemApi = default(SystemApi);
					systemApi.Logout();
				}

				if (bean.retcode == 6)
				{
					MessageBox.Show(stub.has_no_affix_partner_title, err, stub.yes, OnClickQuit, null);
					TaskManager.Instance.SendMessageEx(TaskType.AccountLoginTask, MessageType.StopAccountLogin, null);
					return;
				}
				else if (bean.retcode == 7)
				{
					MessageBox.Show(stub.has_no_affix_partner_title, err, stub.yes, OnClickOk, null);
					TaskManager.Instance.SendMessageEx(TaskType.AccountLoginTask, MessageType.StopAccountLogin, null);
					return;
				}
				else if (bean.retcode == 8)
				{
					// Fills the description's placeholders with info, forbidMin and the remaining
					// ban in whole minutes. For example, forbidLeftMS 150000 gives 150000/1000/60
					// = 2 through integer division. Unlike codes 6 and 7, this branch falls
					// through to the hint box.
					err = string.Format(err, bean.info, bean.forbidMin, bean.forbidLeftMS / 1000L / 60L);
					// 执行一次关闭账户登录界面任务
					TaskManager.Instance.SendMessageEx(TaskType.AccountLoginTask, MessageType.StopAccountLogin, null);
					// 切换到账户登录界面
					SwitchToAccountLogin();
				}
				// 进入登录队列
				else if (bean.retcode == 4 || bean.retcode == 5)
				{
					TaskManager.Instance.SendMessageEx(TaskType.AccountLoginTask, MessageType.LoginQueuing, null);
					return;
				}
			}

			// 服务器交互出错提示框
			MessageHint.Show(err);
		}

		public static void OnClickQuit(Client.UI.UIMessageBoxButton OkOrCancel)
		{
			if (OkOrCancel == UIMessageBoxButton.Ok)
			{
                UnityEngine.Application.Quit();
			}
		}

		public static void OnClickOk(Client.UI.UIMessageBoxButton OkOrCancel)
		{
			if (OkOrCancel == UIMessageBoxButton.Ok)
			{
                Game.Instance.Handle_Action8();
			}
		}

		/// <summary>
		/// The switch happens only when the game state machine is not already in AccountLogin, so
		/// the account login scene is not re-entered.
		/// </summary>
		public static void SwitchToAccountLogin()
		{
			// 当前场景不是账户登录界面场景时，切换到账户登录界面
            if (Client.Game.Instance.GameFsm.CurrentStateType != Client.GameFSM.FSMStateType.AccountLogin)
			{
                Client.Game.Instance.SwitchToAccountLogin();
			}
		}

	}
}
