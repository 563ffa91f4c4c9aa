using Unique.Audio;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	/// <summary>The client's AudioEngine driving the Wwise stand-in.</summary>
	public class AudioEngineTests
	{
		[Fact]
		public void A_sound_event_plays_once_its_bank_is_loaded_and_stops()
		{
			using (PlayerLoop.Isolate())
			{
				// The engine is process-wide: what an earlier user left loaded goes first.
				AudioEngine.OnApplicationQuit();
				AudioEngine.Init();
				try
				{
					GameObject speaker = new GameObject("speaker");
					AudioEngine.RegisterGameObject(speaker);
					AudioEngine.PostGOEvent("Play_Skill_Hit", speaker);
					Assert.Empty(AkSoundEngine.PlayingEvents(speaker));

					AudioEngine.LoadBank("GFX_Common.windows.bnk");
					AudioEngine.PostGOEvent("Play_Skill_Hit", speaker);
					Assert.Equal(new[] { "Play_Skill_Hit" }, AkSoundEngine.PlayingEvents(speaker));

					AudioEngine.StopAll(speaker);
					Assert.Empty(AkSoundEngine.PlayingEvents(speaker));
				}
				finally
				{
					AudioEngine.OnApplicationQuit();
				}
			}
		}
	}
}
