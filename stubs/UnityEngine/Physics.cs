// Stand-in for the Unity engine: ray casts against colliders, seen from a camera that looks straight down.
// A ray stands over a floor cell (its origin's x, z); it hits every active object with an enabled Collider
// whose footprint holds that point, on a layer inside the mask, the highest first. The footprint is centred
// on the object's position: a BoxCollider's size.x / size.z (and centre) times the object's localScale, a
// quarter turn about y swapping them; any other Collider covers 1 x 1. Nothing moves; contacts: once a
// frame (Engine, before FixedUpdate) an active object with a Rigidbody whose collider box overlaps another
// active collider outside its own hierarchy, on a layer pair not ignored (the project's setting, given by
// the host with IgnoreLayerCollision), gets OnCollisionEnter, then OnCollisionStay while they overlap and
// OnCollisionExit when they part (so does the other object); the partings are sent first.
using System;
using System.Collections.Generic;
using System.Reflection;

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
				if (!Live(c) || (layerMask & (1 << c.m_GameObject.m_Layer)) == 0) continue;
				Vector3 min, max;
				Box(c, out min, out max);
				if (px < min.x - 1e-4f || px > max.x + 1e-4f || pz < min.z - 1e-4f || pz > max.z + 1e-4f) continue;
				float top = max.y;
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

		static bool Live(Collider c)
		{
			return !c.m_Destroyed && c.enabled && !c.m_GameObject.m_Asset && c.m_GameObject.activeInHierarchy;
		}

		// The collider's box in the world, its footprint turned by quarter turns about y.
		static void Box(Collider c, out Vector3 min, out Vector3 max)
		{
			Transform t = c.m_GameObject.m_Transform;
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
			float oy = pos.y + center.y * scale.y, sy = Math.Abs(size.y * scale.y);
			min = new Vector3(pos.x + ox - sx * 0.5f, oy - sy * 0.5f, pos.z + oz - sz * 0.5f);
			max = new Vector3(pos.x + ox + sx * 0.5f, oy + sy * 0.5f, pos.z + oz + sz * 0.5f);
		}

		static readonly int[] s_Ignored = new int[32];
		static HashSet<(Collider, Collider)> s_Contacts = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			s_Ignored[layer1] = ignore ? s_Ignored[layer1] | 1 << layer2 : s_Ignored[layer1] & ~(1 << layer2);
			s_Ignored[layer2] = ignore ? s_Ignored[layer2] | 1 << layer1 : s_Ignored[layer2] & ~(1 << layer1);
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return (s_Ignored[layer1] & 1 << layer2) != 0;
		}

		internal static void ForgetContacts()
		{
			s_Contacts = new HashSet<(Collider, Collider)>();
		}

		// The frame's contacts (see the top of the file).
		internal static void Contacts()
		{
			List<Collider> all = Engine.Colliders();
			List<Collider> bodies = all.FindAll(c => c.m_GameObject.GetComponent<Rigidbody>() is not null && Live(c));
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in bodies)
			{
				Vector3 amin, amax, bmin, bmax;
				Box(a, out amin, out amax);
				foreach (Collider b in all)
				{
					if (GetIgnoreLayerCollision(a.m_GameObject.m_Layer, b.m_GameObject.m_Layer) || !Live(b) || Under(b.m_GameObject.m_Transform, a.m_GameObject.m_Transform)) continue;
					Box(b, out bmin, out bmax);
					if (amax.x - bmin.x > 1e-4f && bmax.x - amin.x > 1e-4f && amax.y - bmin.y > 1e-4f && bmax.y - amin.y > 1e-4f
						&& amax.z - bmin.z > 1e-4f && bmax.z - amin.z > 1e-4f && !now.Contains((b, a))) now.Add((a, b));
				}
			}
			foreach ((Collider, Collider) p in s_Contacts)
			{
				if (!now.Contains(p) && !now.Contains((p.Item2, p.Item1))) Send(p, "OnCollisionExit");
			}
			foreach ((Collider, Collider) p in now)
			{
				Send(p, s_Contacts.Contains(p) || s_Contacts.Contains((p.Item2, p.Item1)) ? "OnCollisionStay" : "OnCollisionEnter");
			}
			s_Contacts = now;
		}

		static bool Under(Transform t, Transform root)
		{
			while (t is not null && !ReferenceEquals(t, root)) t = t.m_Parent;
			return t is not null;
		}

		// To the scripts of both objects, each with the other in the Collision.
		static void Send((Collider, Collider) p, string message)
		{
			Send(p.Item1.m_GameObject, p.Item2.m_GameObject, message);
			Send(p.Item2.m_GameObject, p.Item1.m_GameObject, message);
		}

		static void Send(GameObject to, GameObject other, string message)
		{
			Collision collision = new Collision();
			collision.m_GameObject = other;
			foreach (Component c in to.m_Components.ToArray())
			{
				MethodInfo m = c.m_Destroyed ? null : c.GetType().GetMethod(message, new[] { typeof(Collision) });
				if (m is not null) Engine.Call(c, m, new object[] { collision });
			}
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

	// What OnCollisionEnter / Stay / Exit get: the other object.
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
