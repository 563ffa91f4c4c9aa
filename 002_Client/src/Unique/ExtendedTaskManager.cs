/*
 * Extension that lets client code send a task message using TaskType and MessageType enums; a null
 * manager returns false.
 */
using Unique;

namespace Unique
{
	public static class ExtendedTaskManager
	{
		public static bool SendMessageEx(this TaskManager manager, Client.TaskType taskType, Client.MessageType messageType, object state = null)
		{
			if (manager != null)
			{
				return manager.SendMessage((int)taskType, (int)messageType, state);
			}
			return false;
		}
	}
}
