using RalneRia.MovieTexture;
using UnityEngine;
using Xunit;

namespace Tests.Plugins
{
	/// <summary>A movie through RalneRiaMovieTexture on this build's Android player, with no Java movie player on the device.</summary>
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
	}
}
