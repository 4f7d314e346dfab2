/*
 * Stand-in for the Unity engine (not rebuilt): animation, sound, particles, bodies and the camera.
 * Nothing is drawn or heard: what a player would see or hear is written as one line. An Animation
 * has only the placeholder clips the host gives it; they play for their length.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer, StopAll }
	public enum QueueMode { CompleteOthers, PlayNow }
	public enum WrapMode { Default, Once, Loop }

	public class AnimationState
	{
		public string name;
		public float length;
		public float speed = 1;
		public int layer;
		internal float time;
	}

	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		Queue<AnimationState> queued = new Queue<AnimationState>();
		AnimationState playing;
		public WrapMode wrapMode;

		internal override Object Copy()
		{
			Animation a = (Animation)base.Copy();
			a.states = states.Values.ToDictionary(s => s.name, s => new AnimationState { name = s.name, length = s.length, speed = s.speed, layer = s.layer });
			return a;
		}

		internal void AddClip(string name, float length) => states[name] = new AnimationState { name = name, length = length };

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : null;
		public bool isPlaying => playing != null;

		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null)
			{
				Engine.Say("anim", gameObject.name + " has no clip " + name + " to play");
				return false;
			}
			queued.Clear();
			Begin(s);
			return true;
		}

		/// <summary>
		/// The fade length is ignored and the clip starts at once, as with Play; Unity blends from
		/// the current clip over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name) => Play(name);
		public void CrossFade(string name, float fadeLength) => Play(name);
		public void CrossFade(string name, float fadeLength, PlayMode mode) => Play(name);
		public AnimationState CrossFadeQueued(string name, float fadeLength) => PlayQueued(name);
		public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode queue) => CrossFadeQueued(name, fadeLength, queue, PlayMode.StopSameLayer);

		public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode queue, PlayMode mode)
		{
			if (queue == QueueMode.PlayNow)
				return Play(name) ? this[name] : null;
			return PlayQueued(name);
		}

		public AnimationState PlayQueued(string name)
		{
			AnimationState s = this[name];
			if (s != null && playing == null)
				Begin(s);
			else if (s != null)
				queued.Enqueue(s);
			return s;
		}

		void Begin(AnimationState s)
		{
			playing = s;
			s.time = 0;
			Engine.Say("anim", gameObject.name + " plays " + s.name);
		}

		internal void Tick(float deltaTime)
		{
			if (playing == null)
				return;
			playing.time += deltaTime * playing.speed;
			if (playing.time >= playing.length && wrapMode != WrapMode.Loop)
			{
				playing = null;
				if (queued.Count > 0)
					Begin(queued.Dequeue());
			}
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float startTime = float.NegativeInfinity;

		public bool isPlaying => clip != null && Time.time - startTime < clip.length;

		public void Play()
		{
			if (clip == null)
				return;
			startTime = Time.time;
			Engine.Say("sound", clip.name);
		}

		public void Stop() => startTime = float.NegativeInfinity;
		/// <summary>
		/// Pause forgets the position like Stop here; Unity's Pause keeps it so UnPause can resume.
		/// </summary>
		public void Pause() => Stop();

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Say("sound", clip.name);
	}

	public class AudioListener : Behaviour { }

	public class ParticleSystem : Component
	{
		public void Play() => Engine.Say("particle", name + " plays");
		public void Stop() => Engine.Say("particle", name + " stops");
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;

		// No physics is simulated: a force only changes the velocity, which stays until set again.
		public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
		/// <summary>
		/// Torque is added to the angular velocity unscaled; Unity divides it by the body's
		/// inertia.
		/// </summary>
		public void AddTorque(Vector3 torque) => angularVelocity = angularVelocity + torque * Time.deltaTime;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main => Engine.ActiveObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}
}
