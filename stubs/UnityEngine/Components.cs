// Stand-ins for the Unity components the scripts use. They hold the state their callers read;
// AudioSource, Animation and ParticleSystem print one line saying what played.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		/// <summary>
		/// Unity's Collider2D has no size field, only subclasses such as BoxCollider2D do; here
		/// every 2D collider carries one, one unit on each side by default.
		/// </summary>
		public Vector2 size = Vector2.one;
	}

	public class Collider : Behaviour
	{
		public Vector2 size = Vector2.one;
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform;
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled = true;
		public Material material => shared ??= new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class LineRenderer : Renderer
	{
		public readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Only prints the clip's name; Unity would play the sound.
		/// </summary>
		public void Play() => Console.WriteLine("AudioSource.Play " + (clip ? clip.name : name));
	}

	public class Animation : Behaviour
	{
		public void Play() => Console.WriteLine("Animation.Play " + name);
	}

	public class ParticleSystem : Component
	{
		public void Play() => Console.WriteLine("ParticleSystem.Play " + name);
	}

	public class GUISkin : Object
	{
	}

	// The main camera is orthographic: orthographicSize world units from the screen's centre to its top edge.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		float unit => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward);
	}
}
