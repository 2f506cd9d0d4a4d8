// Stand-in for the Unity engine: ray casts against colliders, seen from a camera that looks straight down.
// A ray stands over a floor cell (its origin's x, z); it hits every active object with an enabled Collider
// whose footprint holds that point, on a layer inside the mask, the highest first. The footprint is centred
// on the object's position: a BoxCollider's size.x / size.z (and centre) times the object's localScale, a
// quarter turn about y swapping them; any other Collider covers 1 x 1. Nothing moves or collides.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			m_Origin = origin;
			m_Direction = direction;
		}

		public Vector3 origin
		{
			get { return m_Origin; }
		}

		public Vector3 direction
		{
			get { return m_Direction; }
		}
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;
		internal Vector3 m_Point;
		internal float m_Distance;

		public Collider collider
		{
			get { return m_Collider; }
		}

		public Transform transform
		{
			get { return m_Collider is null ? null : m_Collider.transform; }
		}

		public Vector3 point
		{
			get { return m_Point; }
		}

		public float distance
		{
			get { return m_Distance; }
		}
	}

	public struct LayerMask
	{
		int m_Mask;

		public int value
		{
			get { return m_Mask; }
			set { m_Mask = value; }
		}

		public static implicit operator int(LayerMask mask)
		{
			return mask.m_Mask;
		}

		public static implicit operator LayerMask(int mask)
		{
			LayerMask m = new LayerMask();
			m.m_Mask = mask;
			return m;
		}
	}

	public static class Physics
	{
		// The distance is not checked: a ray reaches every height.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = Cast(ray, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			return Cast(ray, layerMask).ToArray();
		}

		static List<RaycastHit> Cast(Ray ray, int layerMask)
		{
			float px = ray.origin.x, pz = ray.origin.z;
			List<RaycastHit> hits = new List<RaycastHit>();
			List<long> order = new List<long>();
			foreach (Collider c in Engine.Colliders())
			{
				if (c.m_Destroyed || !c.enabled) continue;
				GameObject g = c.m_GameObject;
				if (g.m_Asset || (layerMask & (1 << g.m_Layer)) == 0 || !g.activeInHierarchy) continue;
				Transform t = g.m_Transform;
				Vector3 pos = t.position;
				Vector3 scale = t.m_LocalScale;
				Vector3 center = new Vector3();
				Vector3 size = new Vector3(1f, 1f, 1f);
				BoxCollider box = c as BoxCollider;
				if (box is not null)
				{
					center = box.center;
					size = box.size;
				}
				float sx = Math.Abs(size.x * scale.x), sz = Math.Abs(size.z * scale.z);
				float ox = center.x * scale.x, oz = center.z * scale.z;
				int quarter = ((int)Math.Round(t.eulerAngles.y / 90f)) & 3;
				if (quarter == 1 || quarter == 3)
				{
					float s = sx;
					sx = sz;
					sz = s;
				}
				for (int i = 0; i < quarter; i++)
				{
					float o = ox;
					ox = oz;
					oz = -o;
				}
				if (Math.Abs(px - (pos.x + ox)) > sx * 0.5f + 1e-4f || Math.Abs(pz - (pos.z + oz)) > sz * 0.5f + 1e-4f) continue;
				float top = pos.y + center.y * scale.y + Math.Abs(size.y * scale.y) * 0.5f;
				RaycastHit hit = new RaycastHit();
				hit.m_Collider = c;
				hit.m_Point = new Vector3(px, top, pz);
				hit.m_Distance = ray.origin.y - top;
				int at = 0;
				while (at < hits.Count && (hits[at].m_Point.y > top || (hits[at].m_Point.y == top && order[at] < c.m_Serial))) at++;
				hits.Insert(at, hit);
				order.Insert(at, c.m_Serial);
			}
			return hits;
		}
	}

	public class Collider : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}
	}

	public class BoxCollider : Collider
	{
		Vector3 m_Center;
		Vector3 m_Size = new Vector3(1f, 1f, 1f);

		public Vector3 center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		public Vector3 size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}
	}

	public class Rigidbody : Component
	{
	}

	// Nothing collides, so the engine never makes one; the type is there for OnCollision* methods.
	public class Collision
	{
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject is null ? null : m_GameObject.transform; }
		}
	}
}
