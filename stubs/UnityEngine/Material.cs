// Stand-in for Unity's engine: materials and shaders, kept as named properties (no renderer draws them).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

		public Material(string contents) { shader = Shader.Find(contents); }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			renderQueue = source.renderQueue;
			foreach (KeyValuePair<string, object> p in source._properties) _properties[p.Key] = p.Value;
		}

		public Shader shader { get; set; }
		/// <summary>Draw order; 2000, the Geometry queue, until set (stand-in shaders name no queue).</summary>
		public int renderQueue { get; set; } = 2000;
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		/// <summary>True for a property given a value (the shader's own list is not known).</summary>
		public bool HasProperty(string propertyName) { return _properties.ContainsKey(propertyName); }

		public void SetColor(string propertyName, Color color) { _properties[propertyName] = color; }
		public Color GetColor(string propertyName) { return Get(propertyName, new Color(0f, 0f, 0f, 0f)); }
		public void SetFloat(string propertyName, float value) { _properties[propertyName] = value; }
		public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
		public void SetInt(string propertyName, int value) { _properties[propertyName] = (float)value; }
		public void SetVector(string propertyName, Vector4 vector) { _properties[propertyName] = vector; }
		public void SetMatrix(string propertyName, Matrix4x4 matrix) { _properties[propertyName] = matrix; }
		public void SetTexture(string propertyName, Texture texture) { _properties[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }

		/// <summary>Readies a pass for drawing; with no renderer there is nothing to ready.</summary>
		public bool SetPass(int pass) { return false; }

		T Get<T>(string propertyName, T fallback) { return _properties.TryGetValue(propertyName, out object v) && v is T t ? t : fallback; }
	}

	public sealed class Shader : Object
	{
		/// <summary>A shader by name; with no renderer every name is found.</summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
