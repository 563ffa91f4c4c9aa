/*
 * Unity component that forwards its lifecycle callbacks to the editor game singleton, starting it
 * in Awake and destroying it on quit.
 */
using UnityEngine;

namespace Unique
{
	public class GFXActionEditorMain : MonoBehaviour
	{
		private GFXActionEditorGame	_game;

		void Awake()
		{
			Console.WriteLine("");
			Console.WriteLine("Application.dataPath: " + Application.dataPath);
			Console.WriteLine("Application.streamingAssetsPath: " + Application.streamingAssetsPath);
			Console.WriteLine("Application.persistentDataPath: " + Application.persistentDataPath);
			Console.WriteLine("Application.temporaryCachePath: " + Application.temporaryCachePath);
			Console.WriteLine("");
			
			// 后台运行游戏
			Application.runInBackground = true;
			
			// 不考虑跟屏幕刷新有关的问题
			Application.targetFrameRate = 60;
			
			// Keeps this object, and so the forwarding, alive across scene loads.
			DontDestroyOnLoad(gameObject);

			// Reading Instance constructs the game on first use, which initialises the main module
			// and audio.
			_game = GFXActionEditorGame.Instance;
		}
		
		// Use this for initialization
		void Start()
		{
			ScreenEffectManager.Instance.Enable(true);
		}	

		// Update is called once per frame
		void Update()
		{
			// _game is set only in Awake; these checks keep the callbacks harmless if it was never
			// set.
			if (_game != null)
			{
				_game.Tick(Time.deltaTime);
			}
		}
		
		void LateUpdate()
		{
			if (_game != null)
			{
				_game.LateTick(Time.deltaTime);
			}
		}
		
		void OnApplicationFocus(bool focus)
		{
			if (_game != null)
			{
				_game.OnApplicationFocus(focus);
			}
		}
		
		void OnApplicationPause(bool pause)
		{
			if (_game != null)
			{
				_game.OnApplicationPause(pause);
			}
		}
		
		void OnApplicationQuit()
		{
			if (_game != null)
			{
				_game.Destroy();
			}
		}
	}
}
