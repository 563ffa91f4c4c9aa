using System.IO;
using Anim;
using Client;
using Client.Animation;
using Unique.IO;
using Unique.UIEngine;
using UnityEngine;
using Xunit;

namespace Tests.Anim
{
	/// <summary>
	/// A cut-scene template read from a metadata file plays through TLAnimRuntimeManager on the
	/// client's TLAnimResourceFactory and TLAnimAPI, as the loading state installs them.
	/// </summary>
	public class TLAnimStoryBoardTests
	{
		static byte[] CameraCutScene(int id)
		{
			MemoryStream stream = new MemoryStream();
			using (OctetsWriter w = new OctetsWriter(stream, OctetsMode.LittleEndian))
			{
				w.Write(1); w.Write(1); w.Write((ushort)global::Metadata.MetadataType.AnimTemplateMetadata);
				// name, resource, use_once_always, difficulty_mask, start_unit_guid, stick_to_start_unit
				w.Write("intro"); w.Write(""); w.Write(false); w.Write(-1); w.Write(""); w.Write(false);
				// frame_rate, time_span, camera times, allow_multi_instances
				w.Write(30); w.Write(0.5f); w.Write(0f); w.Write(0f); w.Write(false);
				// fade before (on, black) and after (off)
				w.Write(true); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(1f);
				w.Write(false); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(1f);
				// letterbox, hide ui, pause_fight, play_once, skip_time, ticking/hide/audio flags, skip type
				w.Write(false); w.Write(false); w.Write(false); w.Write(false); w.Write(0f);
				w.Write(0); w.Write(0); w.Write(0); w.Write(0);
				// six screen effects off, position, euler angles
				for (int i = 0; i < 6; i++) w.Write(false);
				for (int i = 0; i < 6; i++) w.Write(0f);
				// one camera unit: type, id, extra_id, guid, key, path, four flags, restore flag, no property, no curves, no events
				w.Write(1); w.Write(true);
				w.Write((int)AnimUnitType.AnimUnitCamera); w.Write(0); w.Write(0); w.Write("cam1"); w.Write("camera"); w.Write("");
				w.Write(false); w.Write(false); w.Write(false); w.Write(false); w.Write(0);
				w.Write(false); w.Write(0); w.Write(0);
				w.Write(id);
			}
			return stream.ToArray();
		}

		[Fact]
		public void CutSceneFromMetadataPlaysThroughTheClientsApiToItsEnd()
		{
			using (PlayerLoop.Isolate())
			{
				new GameMetadataManager().LoadRawStream(new MemoryStream(CameraCutScene(4001)), false);
				Assert.NotNull(GameUIControllerManager.Instance);
				// The manager is process-wide: cameras it made in another test's world are gone here.
				var fields = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				((System.Collections.IDictionary)typeof(UICameraManager).GetField("_uicameras", fields).GetValue(UICameraManager.Instance)).Clear();
				((System.Collections.IDictionary)typeof(UICameraManager).GetField("_activitedCount", fields).GetValue(UICameraManager.Instance)).Clear();
				typeof(UICameraManager).GetField("_uiCameraRoot", fields).SetValue(UICameraManager.Instance, null);
				UICameraManager.Instance.Init();
				AnimManager.Instance.SetFactory(new TLAnimResourceFactory());
				Camera uiCamera = UICameraManager.Instance.GetUICamera(UILayer.UILayer_20);

				AnimController controller = TLAnimRuntimeManager.PlayAnimation(4001, Vector3.zero, Quaternion.identity, null);
				StoryBoard board = controller.Context.storyBoard;
				bool uiHiddenWhilePlaying = false;
				for (int frame = 0; frame < 100 && !controller.Finished; frame++)
				{
					PlayerLoop.Step(0.05f);
					uiHiddenWhilePlaying |= board.State == StoryBoardStateEnum.Playing && !uiCamera.gameObject.activeSelf;
				}

				Assert.True(controller.Finished);
				Assert.Equal(StoryBoardStateEnum.Finished, board.State);
				Assert.IsType<AnimCamera>(board.animCamera);
				Assert.True(uiHiddenWhilePlaying);
				Assert.True(uiCamera.gameObject.activeSelf);
			}
		}

		[Fact]
		public void UnknownTemplateIdPlaysNothing()
		{
			new GameMetadataManager();
			AnimManager.Instance.SetFactory(new TLAnimResourceFactory());
			Assert.Null(TLAnimRuntimeManager.PlayAnimation(4002, Vector3.zero, Quaternion.identity, null));
		}
	}
}
