// Plain stand-in for the Unity engine: the built-in components and assets that the scripts use.
// Nothing is rendered or heard; each keeps the state that Unity would show. Not Unity's code.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; private set; }

		// Made by the host, as the scene's assets would be.
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;

		public bool isPlaying { get; private set; }
		// The last clip given to PlayOneShot.
		public AudioClip lastOneShot { get; private set; }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public class Camera : Behaviour { }

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop(string name)
		{
			if (playing == name) playing = null;
		}

		public bool IsPlaying(string name) { return playing == name; }
	}

	// Alive while playing and within its duration, or while a child system is.
	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool playOnAwake = true;
		float startTime;

		public bool isPlaying { get; private set; }

		internal override void EngineAwake()
		{
			if (playOnAwake) Play();
		}

		public void Play()
		{
			isPlaying = true;
			startTime = Time.time;
		}

		public void Stop() { isPlaying = false; }

		public bool IsAlive(bool withChildren)
		{
			if (isPlaying && Time.time - startTime < duration) return true;
			for (int i = 0; withChildren && i < transform.childCount; i++)
			{
				ParticleSystem child = transform.GetChild(i).GetComponent<ParticleSystem>();
				if (child != null && child.IsAlive(true)) return true;
			}
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider { }

	public class ControllerColliderHit
	{
		public Collider collider { get; set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object { }
}
