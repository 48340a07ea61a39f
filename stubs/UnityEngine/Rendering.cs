// Stand-in for Unity's cameras, renderers, materials, textures, meshes, fonts, animation,
// particles, sound, colliders and physics: they hold their values and draw, play or hit nothing.
// An animation's state runs on Time and fires its clip's events as it passes them; on a blank
// placeholder object a missing clip is blank too.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public Rect rect = new Rect(0, 0, 1, 1);
		public RenderTexture targetTexture;

		// Unity: the enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (Object o in FindObjectsOfType(typeof(Camera)))
					if (((Camera)o).enabled && ((Camera)o).CompareTag("MainCamera")) return (Camera)o;
				return null;
			}
		}

		float pixelWidth => Screen.width * rect.width;
		float pixelHeight => Screen.height * rect.height;
		float aspect => pixelWidth / Math.Max(1f, pixelHeight);

		Matrix4x4 Projection()
		{
			Matrix4x4 p = new Matrix4x4();
			if (orthographic)
			{
				float h = orthographicSize, w = h * aspect;
				p.m00 = 1 / w; p.m11 = 1 / h; p.m22 = -2 / (farClipPlane - nearClipPlane);
				p.m23 = -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane); p.m33 = 1;
			}
			else
			{
				float f = 1f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
				p.m00 = f / aspect; p.m11 = f; p.m22 = -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane);
				p.m23 = -2 * farClipPlane * nearClipPlane / (farClipPlane - nearClipPlane); p.m32 = -1;
			}
			return p;
		}

		// View space looks down -z, as Unity's.
		Matrix4x4 View() => Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, -1)) * transform.worldToLocalMatrix;

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = View().MultiplyPoint3x4(p);
			Vector3 c = Projection().MultiplyPoint(v);
			return new Vector3((c.x + 1) / 2 * pixelWidth + rect.x * Screen.width, (c.y + 1) / 2 * pixelHeight + rect.y * Screen.height, -v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float nx = (s.x - rect.x * Screen.width) / pixelWidth * 2 - 1, ny = (s.y - rect.y * Screen.height) / pixelHeight * 2 - 1;
			Vector3 view;
			if (orthographic) view = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, -s.z);
			else
			{
				float t = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
				view = new Vector3(nx * t * aspect * s.z, ny * t * s.z, -s.z);
			}
			return View().inverse.MultiplyPoint3x4(view);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 a = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			Vector3 b = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane + 1f));
			return new Ray(a, b - a);
		}

		public void Render() { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material { get => materials.Length > 0 ? materials[0] : null; set => materials = new[] { value }; }
		public Material[] materials = { new Material() };
	}

	public class ParticleRenderer : Renderer { }

	// Its texture is blank art until one is set.
	public class Material : Object
	{
		public Texture mainTexture = new Texture2D(0, 0);
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height)
		{
			this.width = width; this.height = height;
			pixels = new Color[width * height];
		}
		Texture2D() : this(0, 0) { }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight, int miplevel)
		{
			Color[] r = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					if (x + i < width && y + j < height) r[j * blockWidth + i] = pixels[(y + j) * width + x + i];
			return r;
		}
		/// <summary>
		/// miplevel is ignored, as this stub keeps a single level; Unity writes the given mip
		/// level.
		/// </summary>
		public void SetPixels(Color[] colors, int miplevel) => Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length));
		public void Apply() { }
	}

	public class RenderTexture : Texture { }

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class Font : Object
	{
		public void RequestCharactersInTexture(string characters, int size) { }
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent e) => events.Add(e);
	}

	[Serializable]
	public class AnimationState
	{
		internal float startTime, sampled;
		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public bool enabled { get; set; }
		public float speed = 1f;
		public WrapMode wrapMode;
		public float length => clip != null ? clip.length : 0f;
		public float time { get => enabled ? (Time.time - startTime) * speed : 0f; set => startTime = Time.time - value / (speed != 0 ? speed : 1f); }
		public float normalizedTime { get => length > 0 ? time / length : 1f; set => time = value * length; }
		internal bool Playing => enabled && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length);
	}

	public class Animation : Behaviour, IEnumerable
	{
		[SerializeField] List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				if (s == null && gameObject != null && gameObject.placeholder) s = Add(new AnimationClip { name = name }, name);
				return s;
			}
		}

		AnimationState Add(AnimationClip c, string name)
		{
			states.RemoveAll(x => x.name == name);
			AnimationState s = new AnimationState { clip = c, name = name, wrapMode = c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode };
			states.Add(s);
			return s;
		}

		public void AddClip(AnimationClip c, string newName) => Add(c, newName);
		public void RemoveClip(string clipName) => states.RemoveAll(x => x.name == clipName);
		public int GetClipCount() => states.Count;

		public bool Play()
		{
			if (clip != null && !states.Exists(x => x.name == clip.name)) Add(clip, clip.name);
			return clip != null ? Play(clip.name) : states.Count > 0 && Play(states[0].name);
		}
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null) { Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) o.enabled = false;
			s.enabled = true;
			s.startTime = Time.time;
			s.sampled = -1f;
			return true;
		}

		// Each frame (Engine.Step): the playing states' clip events whose time was passed since the
		// last frame, sent to this object as Unity does (a clip's first turn only: none loops).
		internal void FireEvents()
		{
			foreach (AnimationState s in states.ToArray())
			{
				if (!s.enabled || s.clip == null) continue;
				float from = s.sampled, to = s.time;
				s.sampled = to;
				foreach (AnimationEvent e in s.clip.events.ToArray())
					if (e.time > from && e.time <= to) gameObject.SendMessage(e.functionName);
			}
		}
		/// <summary>
		/// fadeLength is ignored and the new state starts at once; Unity blends into it over
		/// fadeLength seconds.
		/// </summary>
		public void CrossFade(string name, float fadeLength) => Play(name);
		public void Stop() { foreach (AnimationState s in states) s.enabled = false; }
		public bool isPlaying => states.Exists(s => s.Playing);
		public bool IsPlaying(string name) => this[name]?.Playing ?? false;

		public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public float energy { get; set; }
		public Color color { get; set; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public bool useWorldSpace;
		public float minEnergy, maxEnergy;
		public Particle[] particles = new Particle[0];

		// Adds count particles at the emitter, as Unity's Emit does; nothing moves them.
		public void Emit(int count)
		{
			Particle[] p = new Particle[particles.Length + count];
			particles.CopyTo(p, 0);
			for (int i = particles.Length; i < p.Length; i++)
				p[i] = new Particle { position = useWorldSpace ? transform.position : Vector3.zero, energy = Random.Range(minEnergy, maxEnergy), color = Color.white };
			particles = p;
		}
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }
		public void Play() => Play(true);
		public void Play(bool withChildren)
		{
			isPlaying = true;
			if (withChildren) foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true)) p.isPlaying = true;
		}
		public void Stop() => Stop(true);
		public void Stop(bool withChildren)
		{
			isPlaying = false;
			if (withChildren) foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true)) p.isPlaying = false;
		}
		public void Clear() { }
		public void Clear(bool withChildren) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true after this until nothing resets it; in Unity it turns false when
		/// the clip ends.
		/// </summary>
		public void Play() => isPlaying = clip != null;
		public void PlayOneShot(AudioClip c, float volumeScale) { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = new RaycastHit(); return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	// Nothing is drawn, so nothing is hit.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) { hitInfo = new RaycastHit(); return false; }
	}
}
