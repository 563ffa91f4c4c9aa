// Stand-in for Unity's engine: textures; no renderer, so a texture is its size and settings.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }

		/// <summary>The graphics API name of the texture: 0, as no graphics device holds it.</summary>
		public int GetNativeTextureID() { return 0; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
		}

		public TextureFormat format { get; private set; }
	}

	public class RenderTexture : Texture
	{
		static readonly List<RenderTexture> s_pool = new List<RenderTexture>();

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			this.format = format;
		}

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		/// <summary>A texture of that size from the pool of released ones, or a new one.</summary>
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
		{
			lock (s_pool)
			{
				RenderTexture found = s_pool.Find(t => t.width == width && t.height == height && t.depth == depthBuffer && t.format == format);
				if (found != null)
				{
					s_pool.Remove(found);
					return found;
				}
			}
			return new RenderTexture(width, height, depthBuffer, format);
		}
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default); }
		public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default); }

		public static void ReleaseTemporary(RenderTexture temp)
		{
			if (temp == null) return;
			lock (s_pool) if (!s_pool.Contains(temp)) s_pool.Add(temp);
		}

		/// <summary>Drops the contents; a texture with no pixels has none to drop.</summary>
		public void DiscardContents() { }
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		Default = 7
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public enum TextureWrapMode
	{
		Repeat,
		Clamp
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		RGB565 = 7
	}
}
