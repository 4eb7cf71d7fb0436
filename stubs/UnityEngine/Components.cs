// Stand-in for the game engine's built-in components and assets (not the engine): animation,
// animator, colliders on a ground plane at y = 0, particles, and named assets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { }

	public class RuntimeAnimatorController : Object { }

	public class Material : Object { }

	public class AudioClip : Object { }

	public enum WrapMode { Default, Once }

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	// Play, PlayQueued and CrossFade make that clip the playing one.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		public void Play (string name) { playing = name; }

		public void PlayQueued (string name) { playing = name; }

		public void CrossFade (string name, float fadeLength) { playing = name; }

		public bool IsPlaying (string name) { return playing == name; }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public class Collider : Component
	{
		public Bounds bounds { get { return new Bounds { center = transform.position }; } }
	}

	// Moves freely above the ground plane y = 0 and rests on it.
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move (Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public struct RaycastHit { }

	public static class Physics
	{
		// Only the ground plane y = 0 is there to hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float down = -direction.normalized.y;
			return origin.y >= 0 && down > 0 && origin.y / down <= maxDistance;
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}
}
