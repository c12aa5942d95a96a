// Stand-in for Unity's drawing, sound and picking components (Unity cannot be had here). There
// is no renderer: meshes and materials only keep what the scripts give them, a sound prints
// its object's name, and a collider covers the screen rectangle that the scene gives it.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;

		public Material material
		{
			get { return sharedMaterial ?? (sharedMaterial = new Material { name = name }); }
			set { sharedMaterial = value; }
		}
	}

	public class MeshFilter : Component
	{
		Mesh kept;
		public Mesh mesh { get { return kept ?? (kept = new Mesh()); } set { kept = value; } }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public Color[] colors = new Color[0];

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			triangles = new int[0];
			colors = new Color[0];
		}

		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}

	public class Material : Object
	{
		public Color color;
		public int renderQueue;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Texture : Object { }

	/// <summary>Holds the image's bytes as they came; nothing decodes them.</summary>
	public class Texture2D : Texture
	{
		readonly byte[] bytes;
		public Texture2D(byte[] bytes) { this.bytes = bytes; }
		public byte[] EncodeToPNG() { return bytes; }
	}

	public class TextAsset : Object
	{
		public byte[] bytes;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public void Play() { Console.WriteLine("sound " + name); }
	}

	public class Collider : Component
	{
		/// <summary>Screen pixels from the bottom left, given by the scene.</summary>
		public Rect screenRect;
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Hits the collider of the current scene whose screen rectangle holds the ray's point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit
			{
				collider = Engine.scene.SelectMany(o => o.components.OfType<Collider>())
					.FirstOrDefault(c => c.screenRect.Contains(new Vector2(ray.origin.x, ray.origin.y)))
			};
			return hitInfo.collider != null;
		}
	}
}
