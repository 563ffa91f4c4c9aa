/*
 * Drives one account login attempt with a time limit and retries, taking its server choice and
 * credentials from the UIUserLoginController it is given. _OnStart subscribes to the socket-error
 * event, shows a mask and asks for login. Each tick first checks the 10-second limit, and
 * otherwise re-asks once the retry deadline passes. A socket error records its code and moves the
 * retry deadline forward. Success, a kick or an explicit stop message ends the task. A queuing
 * message hands off to a LoginQueuingTask instead. If the limit expires, the task logs out and
 * shows either the recorded error code or a timeout box.
 */
using System;
using UnityEngine;
using Unique;

namespace Client.UI.Controller
{
	public class AccountLoginTask : TaskBase
	{
		public AccountLoginTask(UIUserLoginController controller)
		{
			// -1 means no socket error has been seen; only values above zero are treated as an
			// error code when the task times out.
			_errorCodeId = -1;
			_deltaRetryLoginTime = 1f;
			_timeoutRetryLoginTime = 5f;

			_controller = controller;
			_stopTime = Time.time + 10f; // 10秒后超时退出尝试login
		}

		protected override void _OnStart()
		{
			GameLanraRelManager lanrarelManager = GameLanraRelManager.Instance;
			if (null != lanrarelManager)
			{
				lanrarelManager.OnSocketError += _OnSocketError;
			}

			Metadata.UILoginLocaleConfig localeCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.UILoginLocaleConfig>();
			UIMask.Show(localeCfg.account_login_text);

			// _AskLogin measures the first 5-second retry deadline from the start time, while the
			// stop deadline was already fixed when the task was constructed.
			_AskLogin();

			Console.WriteLine(@"[C]AccountLoginTask _OnStart");
		}

		protected override void _OnStop()
		{
			Console.WriteLine(@"[C]AccountLoginTask _OnStop");

			GameLanraRelManager lanrarelManager = GameLanraRelManager.Instance;
			if (null != lanrarelManager)
			{
				lanrarelManager.OnSocketError -= _OnSocketError;
			}

			UIMask.Hide();
		}

		protected override void _DoTick()
		{
			// The stop check runs first, so once the overall limit has passed, that tick makes no
			// further retry.
			bool stopTask = _CheckStopTask();
			if (!stopTask)
			{
				_CheckRetryLogin();
			}
		}

		protected override void _OnMessage(int idMessage, object state)
		{
			MessageType msg = (MessageType)idMessage;
			Console.WriteLine(@"[N]GameTypeTask _OnMessage {0}", msg);

			switch (msg)
			{
				case MessageType.AccountLoginSuccess:
					Stop();
					break;
				case MessageType.KickRole:
					Stop();
					break;
				case MessageType.StopAccountLogin:
					Stop();
					break;
				// Starts a new queuing task with the same controller and then stops this one, so
				// its mask is hidden and its socket-error handler removed.
				case MessageType.LoginQueuing:
					{
						LoginQueuingTask queuingTask = new LoginQueuingTask(_controller);
						queuingTask.Start();
					}
					Stop();
					break;
			}
		}

		private void _CheckRetryLogin()
		{
			bool retry = (Time.time > _retryLoginTime);
			if (retry)
			{
				// Each retry applies logout first and then asks again; _AskLogin also pushes the
				// next retry deadline 5 seconds past now.
				_ApplyLogout();
				_AskLogin();
			}
		}

		private void _AskLogin()
		{
			_retryLoginTime = Time.time + _timeoutRetryLoginTime;
			_controller.CurrentAccountAskLogin();
		}

		private bool _CheckStopTask()
		{
			bool stopTask = (Time.time > _stopTime);
			if (stopTask)
			{
				Console.WriteLine(@"[C]AccountLoginTask 超时间");

				Stop();
				_ApplyLogout();

				// Example: a socket error with code 7 at any point before the limit is still
				// stored here, so the error-code box is shown; with no error, the timeout text is
				// shown.
				if (_errorCodeId > 0)
				{
					_MessageBoxErrorCode();
				}
				else
				{
					_MessageBoxLoginTimeout();
				}

				return true;
			}
			return false;
		}

		private void _ApplyLogout()
		{
			GameLanraRelManager lanrarelManager = GameLanraRelManager.Instance;
			if (null != lanrarelManager)
			{
				lanrarelManager.ApplyLogout();
			}
		}

		private void _OnSocketError(int errorCode)
		{
			_errorCodeId = errorCode;
			// Example: an error at t=3 sets the retry time to 4, so the tick after 4 logs out and
			// asks again; repeated errors keep pushing the retry back and overwrite the stored
			// code.
			_retryLoginTime = Time.time + _deltaRetryLoginTime; // 延迟1秒重新登录，如果在此期间GNet自动登出，那么一直延迟直到GNet状态稳定
		}

		private void _MessageBoxErrorCode()
		{
			if (_errorCodeId > 0)
			{
				Metadata.UISocketErrorCodeTemplate errorCodeTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.UISocketErrorCodeTemplate>(_errorCodeId);
				string errorText = string.Format(@"错误码id: {0}", _errorCodeId.ToString());
				if (null != errorCodeTemplate)
				{
					errorText = errorText + "\n" + errorCodeTemplate.description;
				}
				// Clearing the code means a second call shows no box until a new error arrives.
				_errorCodeId = -1;

				Metadata.UIConnectLocaleConfig localeCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIConnectLocaleConfig>();
				MessageBox.Show(localeCfg.login_failure_text, errorText, localeCfg.reconnect_hint5);
			}
		}

		private void _MessageBoxLoginTimeout()
		{
			Metadata.UIConnectLocaleConfig localeCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIConnectLocaleConfig>();
			MessageBox.Show(localeCfg.login_failure_text, localeCfg.reconnect_hint10, localeCfg.reconnect_hint5);
		}

		public override int GetTaskType()
		{
			return (int)TaskType.AccountLoginTask;
		}

		private UIUserLoginController _controller;

		private int _errorCodeId;

		private readonly float _deltaRetryLoginTime;
		private readonly float _timeoutRetryLoginTime;
		private float _retryLoginTime;

		private float _stopTime;
	}
}
