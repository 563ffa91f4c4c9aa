/*
 * Closes the notice UI at a set local date and time. The constructor parses "YYYY-MM-DD" and
 * "HH:MM:SS" strings into an expiry DateTime. Each tick compares the current local clock against
 * that time and stops the task once it is reached. Stopping then destroys the notice controller.
 * If parsing fails, _valid stays false and every hook does nothing.
 */
using System;
using UnityEngine;
using Unique;

namespace Client.UI.Controller
{
	/// <summary>
	/// 公告定时结束任务
	/// </summary>
	public class NoticeCountDownTask : TaskBase
	{
		// date = "YYYY-MM-DD", time = "HH:MM:SS"
		public NoticeCountDownTask(string date, string time)
		{
			_valid = true;
			int year = 1973, month = 1, day = 1;
			int hour = 4, minute = 0, second = 0;

			// 解析日期和时间
			_valid = _valid && _TryParseDate(date, out year, out month, out day);
			_valid = _valid && _TryParseTime(time, out hour, out minute, out second);
			if (!_valid)
			{
				Console.Error.WriteLine(@"[N]Parse Date Fail, date = {0}, time = {1}", date, time);
				// On a parse failure, _expireDateTime is left at its default, and the _valid
				// checks in the hooks skip all work.
				Stop();
				return;
			}

			// Numbers that parse but are out of range, such as month 13, make the DateTime
			// constructor throw.
			_expireDateTime = new DateTime(year, month, day, hour, minute, second);
		}

		protected override void _OnStart()
		{
			if (_valid)
			{
				Console.WriteLine(@"[N]加入一个倒计时 公告, expire at = " + _expireDateTime.ToString());
			}
		}

		protected override void _DoTick()
		{
			if (_valid)
			{
				// The comparison uses the local clock, so the expiry is read as local time.
				int result = DateTime.Now.CompareTo(_expireDateTime);
				if (result >= 0) // 到达时间
				{
					Stop();
				}
			}
		}

		protected override void _OnStop()
		{
			if (_valid)
			{
				_SafeCloseUI();
			}
		}

		public override int GetTaskType()
		{
			return (int)TaskType.NoticeCountDownTask;
		}

		private bool _TryParseDate(string date, out int year, out int month, out int day)
		{
			year = 1973; month = 1; day = 1;
			if (String.IsNullOrEmpty(date))
			{
				return false;
			}

			string[] ymd = date.Split(new char[] { '-' });
			// Parts past the third are ignored, so "12:30:05:99" on the time side still parses as
			// 12, 30, 5.
			if (ymd.Length >= 3)
			{
				bool ret = true;
				ret = ret && int.TryParse(ymd[0], out year);
				ret = ret && int.TryParse(ymd[1], out month);
				ret = ret && int.TryParse(ymd[2], out day);
				return ret;
			}
			return false;
		}

		private bool _TryParseTime(string time, out int hour, out int minute, out int second)
		{
			hour = 4; minute = 0; second = 0;
			if (String.IsNullOrEmpty(time))
			{
				return false;
			}

			string[] hmsArr = time.Split(new char[] { ':' });
			if (hmsArr.Length >= 3)
			{
				bool ret = true;
				ret = ret && int.TryParse(hmsArr[0], out hour);
				ret = ret && int.TryParse(hmsArr[1], out minute);
				ret = ret && int.TryParse(hmsArr[2], out second);
				return ret;
			}
			return false;
		}

		private void _SafeCloseUI()
		{
			GameUIControllerManager.Instance.DestroyController(@"UINoticeController");
		}


		private bool _valid;
		private DateTime _expireDateTime;
	}
}
