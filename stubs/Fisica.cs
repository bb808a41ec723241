// Stand-in for the Unity engine: colliders as boxes around their object's position, rays and the
// camera that casts them.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal bool Toca(BoxCollider otra)
		{
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(transform.position[i] - otra.transform.position[i]) >= (size[i] + otra.size[i]) / 2)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// How far along the unit direction the ray enters the box; -1 when it misses, or when it
		/// starts inside.
		/// </summary>
		internal float Cruce(Vector3 origen, Vector3 direccion)
		{
			float entrada = float.NegativeInfinity, salida = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float minimo = transform.position[i] - size[i] / 2, maximo = transform.position[i] + size[i] / 2;
				if (direccion[i] == 0)
				{
					if (origen[i] < minimo || origen[i] > maximo)
					{
						return -1;
					}
					continue;
				}
				float t1 = (minimo - origen[i]) / direccion[i], t2 = (maximo - origen[i]) / direccion[i];
				entrada = Math.Max(entrada, Math.Min(t1, t2));
				salida = Math.Min(salida, Math.Max(t1, t2));
			}
			return entrada <= salida && entrada >= 0 ? entrada : -1;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active collider along the ray within maxDistance, on a layer in the mask.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			Vector3 unitaria = direction * (1 / direction.magnitude);
			foreach (GameObject objeto in Motor.Activos().Where(o => (layerMask & 1 << o.layer) != 0))
			{
				foreach (BoxCollider caja in objeto.componentes.OfType<BoxCollider>())
				{
					float distancia = caja.Cruce(origin, unitaria);
					if (distancia >= 0 && distancia <= maxDistance)
					{
						maxDistance = distancia;
						hitInfo.collider = caja;
					}
				}
			}
			return hitInfo.collider;
		}
	}

	public class Camera : Component
	{
		public static Camera main => (Camera)Motor.Activos().Select(o => o.GetComponent(typeof(Camera))).FirstOrDefault(c => c);

		/// <summary>
		/// The point is taken as the centre of the screen, where the locked cursor stays.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			return new Ray { origin = transform.position };
		}
	}
}
