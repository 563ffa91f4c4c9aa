using System;
using System.Collections.Generic;
using System.Reflection;
using Client;
using Client.UI.Window;
using Xunit;
using GameObject = UnityEngine.GameObject;

namespace Tests.UI
{
	/// <summary>
	/// The constellation windows over the host's own constellation, as the pet replies leave it.
	/// </summary>
	[Collection("EngineCore.Frames")]
	public class PetConstellationTests
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		// The preview of a minor star shows the levels with that star one higher; the first star is
		// position 0, as in the vice-star window and the server's spirit type.
		[Fact]
		public void MinorStarPreviewRaisesTheFirstStar()
		{
			_WithHostWild((wild) =>
			{
				Assert.Equal(new[] { 3, 3, 0, 0, 0, 0 }, _Preview(PetCareerEnum.Wild, 0));
			});
		}

		// The preview works on a copy: the host's own levels stay as the server set them, and a
		// second opening shows the same.
		[Fact]
		public void MinorStarPreviewLeavesTheHostLevelsAsTheyAre()
		{
			_WithHostWild((wild) =>
			{
				Assert.Equal(new[] { 2, 4, 0, 0, 0, 0 }, _Preview(PetCareerEnum.Wild, 1));
				Assert.Equal(new[] { 2, 4, 0, 0, 0, 0 }, _Preview(PetCareerEnum.Wild, 1));
				Assert.Equal(3, wild.GetViceStarLevel(1));
			});
		}

		/// <summary>A host player whose Wild constellation has minor stars at levels 2 and 3.</summary>
		static void _WithHostWild(Action<ConstellationInfo> body)
		{
			InputHintTests._WithMetadata(() =>
			{
				var saved = PlayerInfoManager.Instance.GetHostPlayerInfo();
				var host = new HostPlayerInfo(1, 1);
				PlayerInfoManager.Instance.SetHostPlayerInfo(host);
				try
				{
					ConstellationInfo wild = host.Pets.GetConstellationInfo(PetCareerEnum.Wild);
					wild.SetViceStarLevel(0, 2);
					wild.SetViceStarLevel(1, 3);
					body(wild);
				}
				finally
				{
					PlayerInfoManager.Instance.SetHostPlayerInfo(saved);
					host.Dispose();
				}
			});
		}

		/// <summary>The levels the preview window, opened on that star, computes its stats from.</summary>
		static int[] _Preview(PetCareerEnum career, int position)
		{
			using (UnityEngine.PlayerLoop.Isolate())
			{
				var window = new GameObject("Preview").AddComponent<UIPetConstellationViceStarPreviewWindow>();
				typeof(UIPetConstellationViceStarPreviewWindow).GetField("_mainStarPetCareer", Private).SetValue(window, career);
				typeof(UIPetConstellationViceStarPreviewWindow).GetField("_viceStarPosition", Private).SetValue(window, position);
				var levels = (List<int>)typeof(UIPetConstellationViceStarPreviewWindow).GetMethod("_GetNextViceStarLevels", Private).Invoke(window, null);
				return levels.ToArray();
			}
		}
	}
}
