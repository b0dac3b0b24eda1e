// Stand-in for Unity's built-in components and assets (Animation, Rigidbody, colliders, renderers,
// Material, TextMesh, GUITexture, GUIText, AudioSource, Camera): Unity is not on this machine.
// They hold the values the scripts set; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { }

	public sealed class AnimationState
	{
		public float speed = 1f;
	}

	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The clip last played, for the host's screen.</summary>
		public string playing;
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation)) return false;
			playing = animation;
			return true;
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A unit box round its object's position.</summary>
	public sealed class BoxCollider : Collider { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound: " + clip.name); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
		public static bool pause;
	}

	/// <summary>Looks along +z: a screen point (x, y) is the ray from (x, y, -1000).</summary>
	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				var obj = GameObject.FindWithTag("MainCamera");
				return obj == null ? null : obj.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, -1000f), new Vector3(0f, 0f, 1f));
		}
	}
}
