// Stand-in for the Unity engine: the host's side of it (the list of scenes, the frame step) and the
// objects that the scripts live on. No renderer: a scene is its objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the scenes as the engine would. The start fills escenas, loads one and steps frames.
	/// </summary>
	public static class Motor
	{
		public static readonly List<Action> escenas = new List<Action>();
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		internal static readonly List<(Object objeto, float hora)> porDestruir = new List<(Object, float)>();
		static HashSet<(BoxCollider, BoxCollider)> contactos = new HashSet<(BoxCollider, BoxCollider)>();
		internal static float tiempo;
		internal static int nivelPendiente = -1;

		public static List<GameObject> Activos()
		{
			return objetos.Where(o => o.activeSelf).ToList();
		}
		/// <summary>
		/// A prefab: an object kept outside the scene, never found nor updated, only copied.
		/// </summary>
		public static GameObject Prefab(string nombre)
		{
			return new GameObject(nombre, false);
		}
		/// <summary>
		/// Leaves the engine as a new run of the program finds it.
		/// </summary>
		public static void Reiniciar()
		{
			escenas.Clear();
			PlayerPrefs.valores.Clear();
		}
		public static void Cargar(int nivel)
		{
			objetos.ToList().ForEach(Quitar);
			porDestruir.Clear();
			contactos.Clear();
			nivelPendiente = -1;
			Application.loadedLevel = nivel;
			escenas[nivel]();
		}
		/// <summary>
		/// One frame: Start where due, triggers, Update, LateUpdate, OnGUI, sound time, then what
		/// the frame destroyed or loaded.
		/// </summary>
		public static void Paso(float dt)
		{
			Time.deltaTime = dt;
			tiempo += dt;
			for (List<Component> nuevos; (nuevos = Componentes().Where(c => !c.iniciado).ToList()).Count > 0;)
			{
				foreach (Component componente in nuevos)
				{
					componente.iniciado = true;
					componente.Iniciar();
				}
			}
			Disparadores();
			Llamar("Update");
			Llamar("LateUpdate");
			GUI.dibujado.Clear();
			Llamar("OnGUI");
			GUI.clic = null;
			Componentes().OfType<AudioSource>().ToList().ForEach(a => a.Avanzar(dt));
			Input.Avanzar();
			foreach (var pendiente in porDestruir.Where(p => p.hora <= tiempo).ToList())
			{
				porDestruir.Remove(pendiente);
				Quitar(pendiente.objeto);
			}
			if (nivelPendiente >= 0)
			{
				Cargar(nivelPendiente);
			}
		}
		static List<Component> Componentes()
		{
			return Activos().SelectMany(o => o.componentes).ToList();
		}
		static void Llamar(string mensaje)
		{
			foreach (MonoBehaviour script in Componentes().OfType<MonoBehaviour>())
			{
				if (script.iniciado && script.gameObject.activeSelf)
				{
					Enviar(script, mensaje);
				}
			}
		}
		internal static void Enviar(MonoBehaviour script, string mensaje, params object[] argumentos)
		{
			MethodInfo metodo = script.GetType().GetMethod(mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			metodo?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
		}
		/// <summary>
		/// OnTriggerEnter and OnTriggerExit to the scripts of both objects when two colliders, one
		/// of them a trigger, begin or stop overlapping. A destroyed script hears nothing.
		/// </summary>
		static void Disparadores()
		{
			List<BoxCollider> cajas = Componentes().OfType<BoxCollider>().ToList();
			HashSet<(BoxCollider, BoxCollider)> ahora = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < cajas.Count; i++)
			{
				for (int j = i + 1; j < cajas.Count; j++)
				{
					if ((cajas[i].isTrigger || cajas[j].isTrigger) && cajas[i].Toca(cajas[j]))
					{
						ahora.Add((cajas[i], cajas[j]));
					}
				}
			}
			foreach (var par in ahora.Except(contactos).ToList())
			{
				Tocar(par, "OnTriggerEnter");
			}
			foreach (var par in contactos.Except(ahora).ToList())
			{
				Tocar(par, "OnTriggerExit");
			}
			contactos = ahora;
		}
		static void Tocar((BoxCollider a, BoxCollider b) par, string mensaje)
		{
			Avisar(par.a.gameObject, mensaje, par.b);
			Avisar(par.b.gameObject, mensaje, par.a);
		}
		static void Avisar(GameObject objeto, string mensaje, Collider otro)
		{
			foreach (MonoBehaviour script in objeto.componentes.OfType<MonoBehaviour>().ToList())
			{
				if (script)
				{
					Enviar(script, mensaje, otro);
				}
			}
		}
		static void Quitar(Object objeto)
		{
			objeto.destruido = true;
			if (objeto is GameObject gameObject)
			{
				objetos.Remove(gameObject);
				gameObject.componentes.ForEach(c => c.destruido = true);
			}
			else if (objeto is Component componente)
			{
				componente.gameObject.componentes.Remove(componente);
			}
		}
	}

	public class Object
	{
		internal bool destruido;
		public string name;

		/// <summary>
		/// A destroyed object equals null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool nuloA = (object)a == null || a.destruido, nuloB = (object)b == null || b.destruido;
			return nuloA || nuloB ? nuloA && nuloB : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
		public static implicit operator bool(Object objeto)
		{
			return objeto != null;
		}
		public override bool Equals(object otro)
		{
			return otro is Object objeto && this == objeto;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copia = ((GameObject)original).Copiar();
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}
		/// <summary>
		/// Takes effect at the end of the frame in which the delay has passed.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Motor.porDestruir.Add((obj, Motor.tiempo + t));
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> componentes = new List<Component>();
		public Transform transform { get; }
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));

		public GameObject(string name) : this(name, true)
		{
		}
		internal GameObject(string name, bool enEscena)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (enEscena)
			{
				Motor.objetos.Add(this);
			}
		}
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}
		Component AddComponent(Type tipo)
		{
			Component componente = (Component)Activator.CreateInstance(tipo);
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
		public Component GetComponent(Type type)
		{
			return componentes.FirstOrDefault(type.IsInstanceOfType);
		}
		public Component GetComponent(string type)
		{
			return componentes.FirstOrDefault(c => c.GetType().Name == type);
		}
		public static GameObject Find(string name)
		{
			return Motor.Activos().FirstOrDefault(o => o.name == name);
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Motor.Activos().FirstOrDefault(o => o.tag == tag);
		}
		/// <summary>
		/// A copy in the scene: each component new, with the original's public fields.
		/// </summary>
		internal GameObject Copiar()
		{
			GameObject copia = new GameObject(name + "(Clone)") { tag = tag, layer = layer, activeSelf = activeSelf };
			foreach (Component componente in componentes.Skip(1))
			{
				Component nuevo = copia.AddComponent(componente.GetType());
				foreach (FieldInfo campo in componente.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					campo.SetValue(nuevo, campo.GetValue(componente));
				}
			}
			return copia;
		}
	}

	public class Component : Object
	{
		internal bool iniciado;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Collider collider => (Collider)gameObject.GetComponent(typeof(Collider));

		/// <summary>
		/// Called once, in the first frame that the component's object is in the scene and active.
		/// </summary>
		internal virtual void Iniciar()
		{
		}
	}

	public class MonoBehaviour : Component
	{
		internal override void Iniciar()
		{
			Motor.Enviar(this, "Start");
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}
}
