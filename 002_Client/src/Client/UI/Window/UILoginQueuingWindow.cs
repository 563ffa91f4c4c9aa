/*
 * Shows the queue rank and remaining wait. All three close buttons send a LoginQueuingCancel
 * message to the running LoginQueuingTask, which then stops itself.
 */
using UnityEngine;
using Client.UI.Controller;
using Unique.UIEngine;
using Metadata;
using Unique;

namespace Client.UI.Window
{
	public class UILoginQueuingWindow : UIWindow<UILoginQueuingWindow, UILoginQueuingController>
	{
		public UILoginQueuingWindow()
		{
		}

		protected override void _InitialiseImpl()
		{

			this._RegisterControlEvent<UIButton>(UIEventType.onClick, @"BackFormButton", go => _OnClickCancel(go));
			this._RegisterControlEvent<UIButton>(UIEventType.onClick, @"CloseButton1", go => _OnClickCancel(go));
			this._RegisterControlEvent<UIButton>(UIEventType.onClick, @"CloseButton2", go => _OnClickCancel(go));

			_contentLabel = _GetControlByResourceID<UILabel>(@"target");
		}

		protected override void _OnShowImpl()
		{
		}

		protected override void _OnHideImpl()
		{
		}

		protected override void _DisposeImpl()
		{
		}

		public void Tick(float deltaTime)
		{
		}

		public void SetContent(int rank, int leftTime)
		{
			if (true == _contentLabel)
			{
				UIConnectLocaleConfig localeCfg = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>();

				// 如果剩余时间小于60秒，显示剩余几秒
				if (leftTime > 60)
				{
					// Example: 125 seconds gives 5 seconds and 2 minutes, formatted with the
					// minutes text. Exactly 60 seconds still uses the seconds-only text.
					int second = leftTime % 60;
					int minute = Mathf.FloorToInt((leftTime - second) / 60);
					string text = string.Format(localeCfg.queuing_content2, rank, minute, second);
					ExtendedUILabel.SetTextEx(_contentLabel, text);
				}
				else
				{
					string text = string.Format(localeCfg.queuing_content1, rank, leftTime);
					ExtendedUILabel.SetTextEx(_contentLabel, text);
				}
			}
		}

		/// <summary>
		/// The message goes through the task manager by task type, so it reaches the queuing task
		/// without holding a reference to it.
		/// </summary>
		public void _OnClickCancel(GameObject go)
		{
			//取消排队
            // 向task发送消息
            Unique.ExtendedTaskManager.SendMessageEx(
                Unique.TaskManager.Instance, TaskType.LoginQueuingTask, MessageType.LoginQueuingCancel);
		}

		private UILabel _contentLabel;
	}
}
