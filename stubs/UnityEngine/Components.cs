// Stand-in for Unity's built-in components and assets (UnityEngine): 2D physics bodies and trigger
// colliders, the Animator with its controller and state behaviours, and plain holders for audio,
// particles, textures, sprites and renderers. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	// Two enabled colliders of active objects touch when they overlap in x and y
	public abstract class Collider2D : Behaviour
	{
		internal abstract Vector2 extents { get; }

		internal bool Overlaps(Collider2D other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector2 e = extents + other.extents;
			return System.Math.Abs(d.x) < e.x && System.Math.Abs(d.y) < e.y;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2 extents => new Vector2(radius, radius);
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
		internal override Vector2 extents => size * 0.5f;
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public bool GetBool(string name) => parameters.TryGetValue(name, out bool b) && b;

		// A state entered when its bool turns true runs its behaviours, then sends its animation event
		public void SetBool(string name, bool value)
		{
			bool was = GetBool(name);
			parameters[name] = value;
			if (value && !was && runtimeAnimatorController != null && runtimeAnimatorController.states.TryGetValue(name, out AnimatorState state))
			{
				foreach (StateMachineBehaviour b in state.behaviours)
				{
					b.OnStateEnter(this, new AnimatorStateInfo(), 0);
				}
				gameObject.SendMessage(state.animationEvent);
			}
		}

		public void SetTrigger(string name)
		{
			SetBool(name, true);
			parameters[name] = false;
		}
	}

	// In place of an animator controller asset: the states that the start sets up
	public class RuntimeAnimatorController : Object
	{
		internal readonly Dictionary<string, AnimatorState> states = new Dictionary<string, AnimatorState>();

		public void AddState(string parameter, string animationEvent, params StateMachineBehaviour[] behaviours)
		{
			states[parameter] = new AnimatorState { animationEvent = animationEvent, behaviours = behaviours };
		}
	}

	internal class AnimatorState
	{
		public string animationEvent;
		public StateMachineBehaviour[] behaviours;
	}

	public struct AnimatorStateInfo
	{
	}

	public abstract class StateMachineBehaviour
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
		}
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}
}
