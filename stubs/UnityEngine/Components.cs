// Stand-in for Unity's built-in components and assets (renderers, materials, textures, sprites,
// fonts, audio, animation, camera, physics, Canvas, GUITexture): plain state only, no rendering, sound or physics.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Mesh : Object { }
	public class AudioClip : Object { }
	public class Font : Object { }

	public class Sprite : Object
	{
		/// <summary>
		/// Every sprite is 1 by 1 here, whereas Unity takes a sprite's bounds from its rect and
		/// pixels per unit.
		/// </summary>
		public Bounds bounds = new Bounds { size = new Vector3(1, 1, 0) };
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		/// <summary>
		/// Returns the shared first material itself, whereas Unity's getter first gives this
		/// renderer its own copy.
		/// </summary>
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, isPlaying;
		public float volume = 1;
		/// <summary>
		/// Here isPlaying stays true until Stop, whereas in Unity it turns false when a clip that
		/// does not loop ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }

		/// <summary>The current state's update at the given normalized time, sent to its behaviours.</summary>
		public void StateUpdate(float normalizedTime)
		{
			foreach (var b in behaviours) b.OnStateUpdate(this, new AnimatorStateInfo { normalizedTime = normalizedTime }, 0);
		}
	}

	public class Animation : Behaviour
	{
		public string clip = "default", playing;
		public bool Play() { return Play(clip); }
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() { playing = null; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
	}

	public class Canvas : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public Font font;
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}
