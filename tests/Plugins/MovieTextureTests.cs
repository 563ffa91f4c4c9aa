using RalneRia.MovieTexture;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	/// <summary>A movie through RalneRiaMovieTexture on this build's Android player, without and with a Java movie player on the device.</summary>
	public class MovieTextureTests
	{
		[Fact]
		public void Load_binds_the_texture_but_never_answers_or_plays_without_the_java_player()
		{
			using (PlayerLoop.Isolate())
			{
				GameObject go = new GameObject("movie");
				RalneRiaMovieTexture movie = go.AddComponent<RalneRiaMovieTexture>();
				go.GetComponent<Renderer>().sharedMaterial = new Material((Shader)null);
				bool loadAnswered = false, playAnswered = false;
				movie.LoadAsync("Movie/title.mp4", (result, description) => loadAnswered = true);
				PlayerLoop.Step(1f / 30f);
				// What a camera's render calls after drawing; the load request runs here.
				PlayerLoop.Invoke(movie, "OnRenderObject", null);
				movie.Play(completed => playAnswered = true);
				PlayerLoop.Step(1f / 30f);

				Texture2D texture = go.GetComponent<Renderer>().material.mainTexture as Texture2D;
				Assert.NotNull(texture);
				Assert.Equal(TextureFormat.RGB565, texture.format);
				Assert.Null(RalneRiaMovieTextureJavaProxy.Instance().javaObject);
				Assert.False(loadAnswered);
				Assert.False(playAnswered);
				Assert.False(movie.IsPlaying());
				Assert.Equal(0, movie.GetDuration());
				Object.DestroyImmediate(go);
			}
		}

		/// <summary>The movie plug-in's Java player: takes each command and plays nothing by itself.</summary>
		public class JavaMoviePlayer
		{
			public static int Plays;
			public JavaMoviePlayer(string answerTo) { }
			public void 剉gxdru(int id) { }
			public void 共takyvcd(int id, string path) { }
			public void co6(int id) { Plays++; }
			public void 議g0(int id) { }
			public bool 匬bgvnmpx(int id) { return false; }
			public bool 匬hbnsnilo(int id) { return false; }
		}

		[Fact]
		public void A_play_completed_callback_that_plays_again_starts_the_replay()
		{
			AndroidJavaObject.Classes["共melpmgfl"] = typeof(JavaMoviePlayer);
			JavaMoviePlayer.Plays = 0;
			try
			{
				using (PlayerLoop.Isolate())
				{
					GameObject go = new GameObject("movie");
					RalneRiaMovieTexture movie = go.AddComponent<RalneRiaMovieTexture>();
					go.GetComponent<Renderer>().sharedMaterial = new Material((Shader)null);
					movie.LoadAsync("Movie/title.mp4", (result, description) => { });
					PlayerLoop.Invoke(movie, "OnRenderObject", null);
					movie.Play(completed => movie.Play(again => { }));
					// What Java sends when the movie has played to its end.
					RalneRiaMovieTextureJavaProxy.Instance().gameObject.SendMessage("_HandleOnResponse", "{\"MethodIndex\":1,\"NativeTextureID\":0,\"PlayCompletedType\":0}");

					Object.DestroyImmediate(go);
					Assert.Equal(2, JavaMoviePlayer.Plays);
				}
			}
			finally
			{
				AndroidJavaObject.Classes.Remove("共melpmgfl");
			}
		}
	}
}
