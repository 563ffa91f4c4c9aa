/*
 * Simulates a login queue after the server answers with a queuing message. On start it draws a
 * random total wait and starting rank from LoginQueuingConfig and records absolute deadlines from
 * the current time. It also shows the queue window. Each tick first checks whether the wait has
 * run out. If it has not, the task re-asks for login at config-chosen intervals and refreshes the
 * displayed rank and remaining time about once a second. Success, a kick or the window's cancel
 * message stop the task, and _OnStop hides the queue window. When the wait ends, it logs out and
 * shows a failure message.
 */
using System;
using UnityEngine;
using Unique;

namespace Client.UI.Controller
{
	public class LoginQueuingTask : TaskBase
	{
		public LoginQueuingTask(UIUserLoginController controller)
		{
			_errorCodeId = -1;

			_controller = controller;
		}

		protected override void _OnStart()
		{
			// The total wait and the rank are drawn once per start, and the displayed rank shrinks
			// in proportion to the remaining share of this wait.
			_totalQueuingTime = Metadata.LoginQueuingConfig.RandomQueuingTime();
			_totalRank = Metadata.LoginQueuingConfig.RandomRank();
			_frequency = Metadata.LoginQueuingConfig.GetNextFrequency(Time.time);

			// _queuingTime is an absolute game time, so the queue ends when Time.time passes it.
			_queuingTime = Time.time + _totalQueuingTime;
			_lastQueuingTime = Time.time;
			_refreshUITimer = Time.time;

			GameLanraRelManager lanrarelManager = GameLanraRelManager.Instance;
			if (null != lanrarelManager)
			{
				lanrarelManager.OnSocketError += _OnSocketError;
			}

			_RefreshQueuingMsg(true);

			Console.WriteLine(@"[C]LoginQueuingTask _OnStart");
		}

		protected override void _OnStop()
		{
			Console.WriteLine(@"[C]LoginQueuingTask _OnStop");

			GameLanraRelManager lanrarelManager = GameLanraRelManager.Instance;
			if (null != lanrarelManager)
			{
				lanrarelManager.OnSocketError -= _OnSocketError;
			}

			UILoginQueuingController ctrl = GameUIControllerManager.Instance.GetController<UILoginQueuingController>();
			if (null != ctrl)
			{
				ctrl.setVisible(false);
			}
		}

		protected override void _DoTick()
		{
			bool stopTask = _CheckStopTask();
			if (!stopTask)
			{
				_CheckRetryLogin();
				_RefreshQueuingMsg();
			}
		}

		protected override void _OnMessage(int idMessage, object state)
		{
			MessageType msg = (MessageType)idMessage;
			Console.WriteLine(@"[N]LoginQueuingTask _OnMessage {0}", msg);

			switch (msg)
			{
				case MessageType.AccountLoginSuccess:
					Stop();
					break;
				case MessageType.KickRole:
					Stop();
					break;
				case MessageType.LoginQueuingCancel:
					Stop();
					break;
			}
		}

		private void _CheckRetryLogin()
		{
			// Example: with _lastQueuingTime 12 and _frequency 3, the first tick after t=15 asks
			// for login again and resets both values.
			if (Time.time - _lastQueuingTime > _frequency)
			{
				_AskLogin();
			}
		}

		private void _AskLogin()
		{
			_lastQueuingTime = Time.time;
			// The next interval is asked for by the current time, so the config may vary the
			// interval as the queue goes on.
			_frequency = Metadata.LoginQueuingConfig.GetNextFrequency(Time.time);

			_controller.CurrentAccountAskLogin();
		}

		private bool _CheckStopTask()
		{
			bool stopTask = (Time.time > _queuingTime);
			if (stopTask)
			{
				Console.WriteLine(@"[C]LoginQueuingTask 时间到");

				Stop();
				_ApplyLogout();

				// An error box is chosen only for a code above zero; otherwise the
				// queuing-specific timeout texts are shown.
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

		private void _RefreshQueuingMsg(bool first = false)
		{
			// 每次间隔1秒刷新一次队列消息
			if (first || Time.time - _refreshUITimer > 1f)
			{
				_refreshUITimer = Time.time;

				// 显示队列消息
				float leftTime = _queuingTime - Time.time;
				// Example: total rank 100, total time 50 s, 20 s left gives a scale of 0.4, so the
				// displayed rank is 40. A zero total time uses a scale of 1 and shows the full
				// rank.
				float scale = _totalQueuingTime == 0 ? 1f : leftTime / _totalQueuingTime;
				int rank = Mathf.CeilToInt(_totalRank * scale);

				// If the window is not loaded yet, the controller keeps the values and applies
				// them on load.
				UILoginQueuingController ctrl = GameUIControllerManager.Instance.LoadOrShowController<UILoginQueuingController>(true);
				if (null != ctrl)
				{
					ctrl.SetContent(rank, Mathf.CeilToInt(leftTime));
				}
			}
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
			// 这里只是用来过滤log，虽然这里的逻辑看起来没有做任何事情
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
				_errorCodeId = -1;

				Metadata.UIConnectLocaleConfig localeCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIConnectLocaleConfig>();
				MessageBox.Show(localeCfg.login_failure_text, errorText, localeCfg.reconnect_hint5);
			}
		}

		private void _MessageBoxLoginTimeout()
		{
			Metadata.UIConnectLocaleConfig localeCfg = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIConnectLocaleConfig>();
			MessageBox.Show(localeCfg.login_failure_text, localeCfg.queuing_hint1, localeCfg.queuing_hint2);
		}

		public override int GetTaskType()
		{
			return (int)TaskType.LoginQueuingTask;
		}

		private UIUserLoginController _controller;

		private int _errorCodeId;

		private float _totalQueuingTime;
		private float _queuingTime;
		private int _totalRank;
		private float _lastQueuingTime;
		private float _frequency;

		private float _refreshUITimer;

		private bool _cancel; // 取消排队
	}
}
