/*
 * Points UNITY_PERSISTENT_DATA_PATH at a fresh temp folder, then runs VoiceMessage.Init, one frame
 * step and Update. It checks that a voice folder was made there, that the stage stays Uninit, and
 * that recording and cancelling both return false.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	/// <summary>The client's voice messages on a device whose voice services never come up.</summary>
	public class VoiceMessageTests
	{
		[Fact]
		public void Voice_stays_uninited_and_refuses_to_record_without_the_voice_services()
		{
			string previous = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
			string folder = Path.Combine(Path.GetTempPath(), "voice-test-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
			try
			{
				using (PlayerLoop.Isolate())
				{
					VoiceMessage.Instance.Init();
					PlayerLoop.Step(1f / 30f);
					VoiceMessage.Instance.Update();
					Assert.True(Directory.Exists(Path.Combine(folder, "voice")));
					Assert.Equal(VoiceMessage.Stage.Uninit, VoiceMessage.Instance.GetStage());
					Assert.False(VoiceMessage.Instance.BeginRecord(null, null));
					Assert.False(VoiceMessage.Instance.CancelRecord());
				}
			}
			finally
			{
				// Restores the earlier value, which removes the variable if it was unset, then
				// deletes the temp folder with its contents.
				Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", previous);
				Directory.Delete(folder, true);
			}
		}
	}
}
