// Stand-in for the Unity engine: the built-in components that the game's scripts use. Nothing is
// drawn or heard; sounds and animations print what they play.
using System;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	/// <summary>
	/// A named placeholder image.
	/// </summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	/// <summary>
	/// A named placeholder sound.
	/// </summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingLayerID;
		public int sortingOrder;
		public Material material = new Material();
		internal bool wasVisible;

		/// <summary>
		/// Every placeholder is one unit square, so the bounds are the localScale around the position.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }

		internal override Component CopyFor(GameObject owner)
		{
			Renderer copy = (Renderer)base.CopyFor(owner);
			copy.material = new Material { color = material.color };
			copy.wasVisible = false;
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public class AudioSource : Component
	{
		AudioClip playing;

		/// <summary>
		/// A new clip stops what the source was playing.
		/// </summary>
		public AudioClip clip
		{
			get { return playing; }
			set { playing = value; isPlaying = false; }
		}

		/// <summary>
		/// A placeholder clip holds no sound, so only a looping source goes on playing after Play.
		/// </summary>
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = loop;
			Console.WriteLine("[sound] " + name + " plays " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Animation : Component
	{
		public void Play()
		{
			Console.WriteLine("[animation] " + name);
		}
	}

	/// <summary>
	/// An orthographic camera looking along z; its view is orthographicSize high each way from its
	/// position and aspect times that wide.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize = 5f;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// The camera of the object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera camera = go.GetComponent<Camera>();
					if (camera != null) return camera;
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (point.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
				eye.y + (point.y / Screen.height - 0.5f) * 2f * orthographicSize,
				eye.z + point.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(((point.x - eye.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
				((point.y - eye.y) / (2f * orthographicSize) + 0.5f) * Screen.height,
				point.z - eye.z);
		}

		internal bool Sees(Bounds bounds)
		{
			Vector3 eye = transform.position;
			float halfWidth = orthographicSize * aspect;
			return bounds.max.x >= eye.x - halfWidth && bounds.min.x <= eye.x + halfWidth
				&& bounds.max.y >= eye.y - orthographicSize && bounds.min.y <= eye.y + orthographicSize;
		}
	}
}
