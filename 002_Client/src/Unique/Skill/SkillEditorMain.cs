/*
 * Unity entry component for the skill editor: Awake configures the application, initialises
 * UniqueMain and the web base URL, and starts SkillEditorGame with this component as its coroutine
 * runner; Start preloads simulator web nodes and waits for them, while Update, OnGUI and
 * OnApplicationQuit forward ticks, debug drawing and disposal to UniqueMain and the game.
 */
using UnityEngine;
using System.Collections;
using Client.Character;
using Unique.Web;
using Unique.Cameras;
using Client.Simulator;

namespace Unique.Skill {
  public class SkillEditorMain : MonoBehaviour {
    SkillEditorGame _game;
    private readonly UniqueMain _uniqueMain;
    private WebGroup _webGroup;
    private bool _isLoading;

    public SkillEditorMain() {
      _uniqueMain = UniqueMain.Instance;
    }

    void Awake() {
      Console.WriteLine("Awake!");
      Console.WriteLine("dataPath:" + Application.dataPath);
      Console.WriteLine("streamingAssetsPath:" + Application.streamingAssetsPath);
      Console.WriteLine("persistentDataPath:" + Application.persistentDataPath);
      Console.WriteLine("temporaryCachePath:" + Application.temporaryCachePath);
      Console.WriteLine("Awake!");
      Application.runInBackground = true;
      Application.targetFrameRate = 60;
      // The object survives scene loads, so the game singleton keeps its coroutine runner.
      DontDestroyOnLoad(gameObject);

      _uniqueMain.Init();
      WebManager.SetBaseUrl(PathTools.DefaultBaseUrl);

      _game = SkillEditorGame.Instance;
      _game.Init(this);
      _game.SkillEditorGameMode = true;
    }

    IEnumerator Start() {
      if (_webGroup == null) {
        var nodePreloader = new WebNodePreloader();
        SimulatorImpl.Preload(nodePreloader);
        // The group's completion callback clears _isLoading, which ends the wait loop below; the
        // null check keeps a second Start from creating another group.
        _webGroup = WebManager.CreateWebGroup(nodePreloader.GetNodes(), (a) => {_isLoading = false;});
        _isLoading = true;
      }
      while (_isLoading) {
        yield return null;
      }
    }

    void Update() {
      float deltaTime = Time.deltaTime;
      if(_uniqueMain != null) {
        _uniqueMain.Tick(deltaTime);
      }
      if (_game != null) {
        _game.Tick(deltaTime);
      }
    }

    void OnApplicationQuit() {
      _game.Dispose();
      _uniqueMain.Dispose();
    }

    void OnGUI() {
      VirtualJoystick.OnGUI(Event.current);
      if(_game != null) {
        _game.DebugDraw();
      }
    }
  }
}
