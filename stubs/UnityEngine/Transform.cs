// Stand-in for the Unity engine: Transform (the object hierarchy and plain position / rotation / scale
// values) and RectTransform (the same for UI objects, with anchoredPosition and sizeDelta).
// Kept simple: a world value is the local value plus the parent's world value (the parent's rotation and
// scale do not carry over); angles are kept as Euler angles in [0, 360).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal List<Transform> m_Children = new List<Transform>();
		internal Vector3 m_LocalPosition;
		internal Vector3 m_LocalEuler;
		internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 position
		{
			get
			{
				Vector3 p = m_LocalPosition;
				for (Transform t = m_Parent; t is not null; t = t.m_Parent) p = p + t.m_LocalPosition;
				return p;
			}
			set
			{
				m_LocalPosition = m_Parent is null ? value : value - m_Parent.position;
			}
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalEuler; }
			set { m_LocalEuler = Quaternion.NormalizeAngles(value); }
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 e = m_LocalEuler;
				for (Transform t = m_Parent; t is not null; t = t.m_Parent) e = e + t.m_LocalEuler;
				return Quaternion.NormalizeAngles(e);
			}
			set
			{
				m_LocalEuler = Quaternion.NormalizeAngles(m_Parent is null ? value : value - m_Parent.eulerAngles);
			}
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler(eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		// worldPositionStays: keep the world position and angles (else the local values are kept).
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent is not null)
			{
				for (Transform t = parent; t is not null; t = t.m_Parent)
				{
					if (ReferenceEquals(t, this)) return;
				}
			}
			Vector3 worldPosition = position;
			Vector3 worldEuler = eulerAngles;
			if (m_Parent is not null) m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (parent is not null) parent.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = worldPosition;
				eulerAngles = worldEuler;
			}
			Engine.AwakeTree(m_GameObject);
		}

		public int childCount
		{
			get { return m_Children.Count; }
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_Children.Count) throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
			return m_Children[index];
		}

		// A direct child by name (inactive ones too); "a/b" goes down one level per part.
		public Transform Find(string name)
		{
			if (name == null) return null;
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.m_Children)
				{
					if (child.m_GameObject.m_Name == part)
					{
						next = child;
						break;
					}
				}
				if (next is null) return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent is not null) t = t.m_Parent;
				return t;
			}
		}

		public void SetAsLastSibling()
		{
			if (m_Parent is null) return;
			m_Parent.m_Children.Remove(this);
			m_Parent.m_Children.Add(this);
		}

		// Moves along the object's own axes.
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			if (flat < 1e-6 && Math.Abs(d.y) < 1e-6) return;
			float pitch = (float)(-Math.Atan2(d.y, flat) * 180.0 / Math.PI);
			float yaw = (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI);
			eulerAngles = new Vector3(pitch, yaw, 0f);
		}

		// The direct children (a copy, so the loop may re-parent or destroy them).
		public IEnumerator GetEnumerator()
		{
			return m_Children.ToArray().GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		Vector2 m_SizeDelta = new Vector2(100f, 100f);

		// The local x/y position.
		public Vector2 anchoredPosition
		{
			get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
			set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}

		// Bottom-left, top-left, top-right, bottom-right of a rect of size sizeDelta centred on the position.
		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			if (fourCornersArray == null || fourCornersArray.Length < 4) return;
			Vector3 p = position;
			float w = m_SizeDelta.x * m_LocalScale.x * 0.5f;
			float h = m_SizeDelta.y * m_LocalScale.y * 0.5f;
			fourCornersArray[0] = new Vector3(p.x - w, p.y - h, p.z);
			fourCornersArray[1] = new Vector3(p.x - w, p.y + h, p.z);
			fourCornersArray[2] = new Vector3(p.x + w, p.y + h, p.z);
			fourCornersArray[3] = new Vector3(p.x + w, p.y - h, p.z);
		}
	}
}
