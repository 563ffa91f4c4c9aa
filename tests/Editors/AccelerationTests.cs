/*
 * Loads an AccelerationConfig from a hand-written metadata stream and adds MBAcceleration to a
 * logo with two child layers. After one frame it feeds tilt values, then checks the current
 * acceleration and where each layer moved.
 */
using System.IO;
using Client;
using Metadata;
using Unique.IO;
using UnityEngine;
using Xunit;

namespace Tests.Editors
{
	/// <summary>MBAcceleration as the login window adds it to bottom/button_logo, with AccelerationConfig loaded.</summary>
	public class AccelerationTests
	{
		/// <summary>Distances 1 and 2, max speed 0.1, min 0.01, ignore 0.03, factors -2, scope 0.5, curve 2f - f².</summary>
		static void LoadConfig()
		{
			MemoryStream stream = new MemoryStream();
			using (OctetsWriter w = new OctetsWriter(stream, OctetsMode.LittleEndian))
			{
				// The header is version 1 and a record count of 1, followed by the type tag.
				w.Write(1);
				w.Write(1);
				w.Write((ushort)MetadataType.AccelerationConfig);
				w.Write(2); w.Write(1f); w.Write(2f);
				w.Write(0.1f); w.Write(0.01f); w.Write(0.03f); w.Write(-2f); w.Write(-2f); w.Write(0.5f);
				w.Write(4); w.Write(0f); w.Write(2f); w.Write(-1f); w.Write(0f);
			}
			// A fresh manager replaces the instance, so MBAcceleration reads only this config.
			MetadataManager.Instance = new MetadataManager();
			MetadataManager.Instance.LoadRawStream(new MemoryStream(stream.ToArray()), false);
		}

		static MBAcceleration AddToLogo(out Transform back, out Transform front)
		{
			GameObject logo = new GameObject("button_logo");
			back = new GameObject("back").transform;
			back.SetParent(logo.transform, false);
			front = new GameObject("front").transform;
			front.SetParent(logo.transform, false);
			front.localPosition = new Vector3(10f, 5f, 0f);
			MBAcceleration acceleration = logo.AddComponent<MBAcceleration>();
			// One frame runs the component's start-up before any tilt is fed.
			PlayerLoop.Step(1f / 30f);
			return acceleration;
		}

		[Fact]
		public void Layers_move_by_the_configured_curve_and_distance()
		{
			LoadConfig();
			using (PlayerLoop.Isolate())
			{
				MBAcceleration acceleration = AddToLogo(out Transform back, out Transform front);

				// Tilt 0.5 = the whole scope: f = 0.5, step = 0.1 * (2 * 0.5 - 0.25) = 0.075.
				acceleration.OnAccelerationChanged(0.5f, 0f);

				Assert.Equal(0.075f, acceleration.curAcceleration.x, 5);
				// distances[0] belongs to the last child: 10 + 1 * 0.075 * -2.
				Assert.Equal(9.85f, front.localPosition.x, 4);
				Assert.Equal(5f, front.localPosition.y, 4);
				// back starts at 0 and takes distances[1], giving 0 + 2 * 0.075 * -2 = -0.3, so
				// the distances are matched from the last child backward.
				Assert.Equal(-0.3f, back.localPosition.x, 4);
			}
		}

		[Fact]
		public void A_tilt_under_the_ignore_limit_moves_nothing()
		{
			LoadConfig();
			using (PlayerLoop.Isolate())
			{
				MBAcceleration acceleration = AddToLogo(out Transform back, out Transform front);

				// Both axes stay under the 0.03 ignore value, so the acceleration stays zero and
				// no layer moves.
				acceleration.OnAccelerationChanged(0.02f, -0.02f);

				Assert.Equal(Vector2.zero, acceleration.curAcceleration);
				Assert.Equal(new Vector3(10f, 5f, 0f), front.localPosition);
			}
		}
	}
}
