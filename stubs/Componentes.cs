// Stand-in for the Unity engine: sound, light and text components. Nothing is heard or drawn; a clip
// is only a length, and a source plays for that long as frame time passes.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; }

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool playOnAwake;
		float restante, restanteDisparo;

		public bool isPlaying => restante > 0 || restanteDisparo > 0;

		public void Play()
		{
			restante = clip.length;
		}
		public void PlayOneShot(AudioClip clip)
		{
			restanteDisparo = Math.Max(restanteDisparo, clip.length);
		}
		internal override void Iniciar()
		{
			if (playOnAwake)
			{
				Play();
			}
		}
		internal void Avanzar(float dt)
		{
			restante -= dt;
			restanteDisparo -= dt;
		}
	}

	public class Light : Component
	{
	}

	public class GUIText : Component
	{
		public string text;
		public Color color;
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
