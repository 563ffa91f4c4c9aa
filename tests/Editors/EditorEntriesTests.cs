using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Client.Character;
using Unique;
using Unique.Skill;
using UnityEngine;
using Xunit;

namespace Tests.Editors
{
	/// <summary>The editors the Player starts, driven as their editor windows would drive them, on the data in 002_Client/Data.</summary>
	public class EditorEntriesTests
	{
		const float Step = 1f / 30f;
		const string MonsterModel = "Test/Characters/Monsters/monsters_1001/monsters_1001_r";
		const string PlayerModel = "Test/Characters/Players/player_1001/player_1001_r";

		static readonly MethodInfo Fetching = typeof(Unique.Web.WebManager).GetMethod("_CountFetching", BindingFlags.NonPublic | BindingFlags.Static);

		/// <summary>Frames; a file fetch (a thread-pool task) ends within its frame, as a local file's load does on a device.</summary>
		static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				PlayerLoop.Step(Step);
				for (int ms = 0; ms < 5000 && (int)Fetching.Invoke(null, null) > 0; ms++) Thread.Sleep(1);
			}
		}

		static void MainCamera()
		{
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		}

		[Fact]
		public void SkillEditor_casts_the_equipped_skill_on_its_test_NPCs_from_the_loaded_databases()
		{
			using (PlayerLoop.Isolate())
			{
				MainCamera();
				new GameObject("SkillEditorMain").AddComponent<SkillEditorMain>();
				try
				{
					// Both databases come from PathTools' paths; the GFX one keeps reading the monster's record lazily.
					for (int i = 0; i < 300 && (SkillDataManager.Instance.GetSkillData(1001) == null
						|| GFXActionDataManager.Instance.GetGFXActionData(MonsterModel, "hurt") == null); i++)
					{
						PlayerLoop.Step(Step);
						Thread.Sleep(5);
					}
					Assert.NotNull(GFXActionDataManager.Instance.GetGFXActionData(MonsterModel, "hurt"));

					HostPlayer host = PlayerManager.Instance.GetHostPlayer();
					host.GetSkillList().EquipProfessionalSkill(0, 1001, 1);
					SkillEditorGame.Instance.ReloadHostPlayerSkill();
					Assert.Equal(CastSkillResult.Cast, host.CastSkill(1001));
					Run(30);

					// The damage effect at 0.3 s hits all ten NPCs around the host: 10 attack * rate 1 + 25.
					for (int id = 100000; id < 100010; id++)
						Assert.Equal(65f, NPCManager.Instance.GetNPC(id).GetCharacterData().HealthPoint.Value);
				}
				finally
				{
					SkillEditorGame.Instance.SkillEditorGameMode = false;
				}
			}
		}

		[Fact]
		public void GFXActionEditor_plays_an_action_read_by_GFXActionBinaryReader_stepping_its_key_frames()
		{
			using (PlayerLoop.Isolate())
			{
				MainCamera();
				new GameObject("GFXActionEditorMain").AddComponent<GFXActionEditorMain>();
				string file = Path.Combine(Application.streamingAssetsPath, PathTools.DefaultLocalSkillDatabasePath);
				try
				{
					GFXActionDataManager.Instance.LoadGFXActionDatabaseBinary(File.OpenRead(file));
					GFXActionEditorGame game = GFXActionEditorGame.Instance;
					Unique.Web.WebManager.SetBaseUrl(PathTools.DefaultBaseUrl);   // as its constructor did; game tests point it elsewhere
					game.ReloadModel(PlayerModel);
					Run(100);   // the preview character is born, then stands
					game.PlayGFXAction(GFXActionDataManager.Instance.GetGFXActionData(PlayerModel, "skill01"));

					Run(10);    // 0.33 s: the 0.1 s key frame shows, the 0.5 s one not yet
					Assert.True(game.IsPlayingGFXAction("skill01"));
					Assert.NotNull(GameObject.Find("whirl_start"));
					Assert.Null(GameObject.Find("whirl_hit"));
					Run(10);    // 0.67 s: the first has gone, the second shows
					Assert.Null(GameObject.Find("whirl_start"));
					Assert.NotNull(GameObject.Find("whirl_hit"));
					Run(15);    // past the action's 1 s
					Assert.False(game.IsPlayingGFXAction("skill01"));
				}
				finally
				{
					GFXActionDataManager.Instance.Dispose();
				}
			}
		}

		[Fact]
		public void DebugConsole_runs_typed_commands_as_InitCommand_registers_them()
		{
			Type console = typeof(Client.MBDebugConsoleInstance).Assembly.GetType("Client.MBDebugConsole");
			FieldInfo instance = console.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
			int frameRate = Application.targetFrameRate;
			using (PlayerLoop.Isolate())
			{
				instance.SetValue(null, null);   // the shared console, made in this scene
				try
				{
					MonoBehaviour panel = (MonoBehaviour)console.GetProperty("Instance").GetValue(null);
					console.GetMethod("Init").Invoke(panel, null);
					console.GetMethod("InitCommand").Invoke(panel, null);
					console.GetMethod("Toggle").Invoke(null, null);
					InputState input = PlayerLoop.World.Input;
					string[] typed = { "fps 30", "setHeight320 320", "hello", "exit" };
					for (int i = 0; i < typed.Length; i++)
					{
						string text = typed[i];
						int frame = 2 + 2 * i;
						input.At(frame, () => input.Typed = text);
						input.At(frame + 1, () => { GUI.State.PendingClick = "执行"; GUI.State.PendingFrame = frame + 1; });
					}
					Run(8);
					string[] labels = GUI.State.Drawn.Where(d => d.Kind == "label").Select(d => d.Text).ToArray();
					Assert.Equal(new[] { "> fps 30", "> setHeight320 320", "设置分辨率为569*320", "> hello", "未知命令: hello" }, labels.Take(5));
					Assert.Equal(30, Application.targetFrameRate);
					Assert.Equal(569, Screen.width);
					Run(2);
					Assert.False(panel.gameObject.activeSelf);
				}
				finally
				{
					instance.SetValue(null, null);
					Application.targetFrameRate = frameRate;
					Screen.SetResolution(1280, 720, false);
				}
			}
		}

		sealed class Impl : IStageEditorMain
		{
			internal string Calls = "";
			public void Awake() { Calls += "Awake "; }
			public IEnumerator Start() { Calls += "Start1 "; yield return new WaitForSeconds(10f); Calls += "Start2 "; }
			public void Update() { Calls += "U "; }
			public void OnGUI() { }
			public void OnDrawGizmos() { }
			public void OnEnable() { }
			public void OnDisable() { }
			public void OnApplicationQuit() { Calls += "Quit "; }
		}

		[Fact]
		public void StageEditorMain_drives_the_implementation_it_is_given_and_tears_down_the_old_one()
		{
			using (PlayerLoop.Isolate())
			{
				StageEditorMain main = new GameObject("StageEditorMain").AddComponent<StageEditorMain>();
				Impl impl = new Impl();
				main.SetImpl(impl);
				Run(4);
				// Start waits one frame, then steps the routine a frame at a time whatever it yields.
				Assert.Equal("Awake U U Start1 U Start2 U ", impl.Calls);
				main.SetImpl(null);
				Run(1);
				Assert.Equal("Awake U U Start1 U Start2 U Quit ", impl.Calls);
			}
		}
	}
}
