/*
 * Runs the skill editor's simulated game world as a process-wide singleton. Init builds simulator
 * managers that install themselves as the global manager instances, starts asynchronous loads of
 * the effect-action and skill databases, places the host player, spawns ten test NPCs and points
 * the camera at the player; InitByOther instead adopts managers supplied by the caller. Init and
 * each load callback call ReloadHostPlayerSkill, so skills are refreshed whichever data arrives
 * last. A host MonoBehaviour drives Tick each frame and lends itself for coroutines.
 */
using UnityEngine;
using System.Collections;
using System;
using Unique.Collections;
using System.IO;
using Client.Character;
using Unique.Web;
using Unique.Cameras;
using Client.SkillSubCaster;
using Client.Simulator;

namespace Unique.Skill {
  public class SkillEditorGame : IDisposable {
    /// <summary>
    /// The nested holder creates the single instance when Instance is first read, through the
    /// runtime's static initialisation of this class.
    /// </summary>
    private class Creator {
      public static readonly SkillEditorGame _instance = new SkillEditorGame();
    }
    
    private MonoBehaviour _main;

    private GFXActionDataManager _gfxActionDataManager;

    private SkillDataManager _skillDataManager;
    private SkillSubCasterManager _skillSubCasterManager;

    private PlayerManager _playerManager;
    private PetManager _petManager;
    private NPCManager _npcManager;
    private PalletManager _palletManager;

    private SmartCamera _camera;

    private SkillEditorGame() {
      _gfxActionDataManager = GFXActionDataManager.Instance;
    }

    public bool SkillEditorGameMode { get; set; }

    public static SkillEditorGame Instance {
      get {
        return Creator._instance;
      }
    }
    

    /// <summary>
    /// Only stores the given managers and camera; unlike Init it loads no databases, creates no
    /// player or NPCs and configures no camera, so those steps are left to the caller.
    /// </summary>
    public void InitByOther(MonoBehaviour coroutineRunner, SkillDataManager skillDataManager, SkillSubCasterManager skillSubCasterManager, PlayerManager playerManager, PetManager petManager, NPCManager npcManager, PalletManager palletManager, SmartCamera camera) {
      _main = coroutineRunner;
      _skillDataManager = skillDataManager;
      _skillSubCasterManager = skillSubCasterManager;
      _playerManager = playerManager;
      _petManager = petManager;
      _npcManager = npcManager;
      _palletManager = palletManager;
      _camera = camera;
      
    }
    
    // main会被当成coroutine runner，不再处理任何事情
    public void Init(MonoBehaviour main) {
      this._main = main;
      // Each simulator manager constructor assigns itself to its base class's static Instance, so
      // code elsewhere that reads those Instance properties gets these objects from here on.
      _skillDataManager = new SkillSimulatorSkillDataManager();
      _skillSubCasterManager = new SkillSimulatorSubCasterManager();
      _playerManager = new SkillSimulatorPlayerManager();
      _petManager = new SkillSimulatorPetManager();
      _npcManager = new SkillSimulatorNPCManager();
      _palletManager = new SkillSimulatorPalletManager();
      _camera = SmartCamera.Instance;
      // Both loads finish later through callbacks; until then the host player's skills are
      // reloaded with whatever data is already present.
      WebManager.LoadWebItem(PathTools.DefaultLocalSkillDatabasePath, _OnGfxActionDatabaseLoaded);
      WebManager.LoadWebItem(PathTools.DefaultSkillDatabasePath, _OnSkillDatabaseLoaded);


      VirtualJoystick.Reset();

      // Managers are initialised before GetHostPlayer and ReloadHostPlayerSkill, which read the
      // host player and host pet from them.
      _playerManager.Init();
      _petManager.Init();

      HostPlayer hostPlayer = _playerManager.GetHostPlayer();
      hostPlayer.SetPosition(new Vector3(60, 0, 50));
      Client.Character.HostPlayerController.SetHostPlayer(hostPlayer);
      ReloadHostPlayerSkill();


      // Creates ten NPCs with ids 100000 through 100009 around the host player's start point.
      for (int i = 100000; i < 100010; ++i) {
        _CreateNPC(i);
      }
      
      // 配置主摄像机
      _camera.SetCamera(Camera.main);
      // The camera follows at distance 6, offset 2 units up and rotated 30 degrees about the x
      // axis.
      _camera.FollowTarget = hostPlayer;
      _camera.FollowDistance = 6.0f;
      _camera.FollowRelativePosition = Vector3.up * 2.0f;
      _camera.FollowRelativeRotation = Quaternion.AngleAxis(30.0f, Vector3.right);
    }

    private void _OnGfxActionDatabaseLoaded(WebItem web) {
      using (web) {
        // On a failed load the database stays as it was and skills are not reloaded; the web item
        // is still disposed by the using block.
        if(web.error != null) {
          Console.Error.WriteLine("Error on loading gfx action database [{0}]", web);
          return;
        }
        // Left open: the database reads each model's record from this stream on first use.
        MemoryStream ms = new MemoryStream(web.bytes);
        {
          _gfxActionDataManager.LoadGFXActionDatabaseBinary(ms);
          ReloadHostPlayerSkill();
        }
      }
    }
    
    private void _OnSkillDatabaseLoaded(WebItem web) {
      using (web) {
        if(web.error != null) {
          Console.Error.WriteLine("Error on loading skill database [{0}]", web);
          return;
        }
        using (MemoryStream ms = new MemoryStream(web.bytes)) {
          _skillDataManager.LoadSkillDatabaseBinary(ms);
          ReloadHostPlayerSkill();
        }
      }
    }

    public Coroutine StartCoroutine(IEnumerator routine) {
      if(_main != null) {
        _main.StartCoroutine(routine);
      }
      return null;
    }

    /// <summary>
    /// Advances input first, then the controller, entities, sub-casters, models, effects and
    /// finally the camera, so the camera follows positions already updated this frame.
    /// </summary>
    public void Tick(float deltaTime) {
      VirtualJoystick.Tick(deltaTime);
      HostPlayerController.Tick(deltaTime);
      _playerManager.Tick(deltaTime);
      _npcManager.Tick(deltaTime);
      _palletManager.Tick(deltaTime);
      _petManager.Tick(deltaTime);
      _skillSubCasterManager.Tick(deltaTime);
      ModelManager.Instance.Tick(deltaTime);
      GFXManager.Instance.Tick(deltaTime);
      _camera.Tick(deltaTime);
    }

    public void Dispose() {
      _skillSubCasterManager.Dispose();
      _playerManager.Dispose();
      _petManager.Dispose();
      _npcManager.Dispose();
      _palletManager.Dispose();

    }

    /// <summary>
    /// Reloads skills for the host player and the pet at index 0.
    /// </summary>
    public void ReloadHostPlayerSkill() {
      var hostPlayer = _playerManager.GetHostPlayer();
      hostPlayer.ReloadSkill();
      var host = _petManager.GetHostPet(0);
      host.ReloadSkill();
    }

    public void DebugDraw() {
      _playerManager.GetHostPlayer().DebugDraw();
      var npcList = NPCManager.Instance.GetAllNPCs();
      for (int i = 0, l = npcList.Count; i < l; ++i) {
        var npc = npcList[i];
        npc.DebugDraw();
      }
    }

    public void OnDrawGizmos() {
      _skillSubCasterManager.OnDrawGizmos();
    }

    private void _CreateNPC(int id) {
      var npc = _npcManager.CreateNPC(id);
      // insideUnitCircle scaled by 2 gives an offset of up to 2 units, so NPCs land within a
      // 2-unit radius of (60, 50), slightly above ground at 0.1.
      Vector2 unitDist = UnityEngine.Random.insideUnitCircle * 2.0f;
      npc.SetPosition(new Vector3(60 + unitDist.x, 0.1f, 50 + unitDist.y));
      npc.LoadModel("Test/Characters/Monsters/monsters_1001/monsters_1001_r");
    }
  }

  class SkillSimulatorSkillDataManager : SkillDataManager
  {
    public SkillSimulatorSkillDataManager() {
      SkillDataManager.Instance = this;
    }
  }

  class SkillSimulatorNPCManager : NPCManager
  {
    public SkillSimulatorNPCManager() {
      NPCManager.Instance = this;
    }
  }

  class SkillSimulatorPalletManager : PalletManager
  {
    public SkillSimulatorPalletManager() {
      PalletManager.Instance = this;
    }
  }

  class SkillSimulatorPlayerManager : PlayerManager
  {
    public SkillSimulatorPlayerManager() {
      PlayerManager.Instance = this;
    }
  }

  class SkillSimulatorPetManager : PetManager
  {
    public SkillSimulatorPetManager() {
      PetManager.Instance = this;
    }
  }

  class SkillSimulatorSubCasterManager : SkillSubCasterManager
  {
    public SkillSimulatorSubCasterManager() {
      SkillSubCasterManager.Instance = this;
    }
  }
}
