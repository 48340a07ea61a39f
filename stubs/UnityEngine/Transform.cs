// Stand-in for Unity's UnityEngine.Transform: parent and ordered children, Find by name or path,
// local and world position / rotation / scale (world values computed through the parents). A
// blank placeholder's Find makes the named child (blank too).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps each node's local position, rotation and scale and works out world values by walking
	/// up the parent chain on every read, with no caching. Unlike Unity, lossyScale here is the
	/// plain per-axis product of the local scales and ignores any parent rotation. Unity derives it
	/// from the full matrix, so the two differ under rotated, unevenly scaled parents.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform m_parent;
		Vector3 m_localPosition;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;

		internal Transform() { }

		public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
		public Quaternion localRotation { get => m_localRotation; set => m_localRotation = value; }
		public Vector3 localScale { get => m_localScale; set => m_localScale = value; }
		public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => m_localRotation = Quaternion.Euler(value); }

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
				return m_parent != null ? m_parent.localToWorldMatrix * m : m;
			}
		}
		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

		public Vector3 position
		{
			get => m_parent != null ? m_parent.TransformPoint(m_localPosition) : m_localPosition;
			set => m_localPosition = m_parent != null ? m_parent.InverseTransformPoint(value) : value;
		}
		public Quaternion rotation
		{
			get => m_parent != null ? m_parent.rotation * m_localRotation : m_localRotation;
			set => m_localRotation = m_parent != null ? Quaternion.Inverse(m_parent.rotation) * value : value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => m_parent != null ? Vector3.Scale(m_parent.lossyScale, m_localScale) : m_localScale;

		public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
		public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);

		public void Rotate(float x, float y, float z) => m_localRotation = m_localRotation * Quaternion.Euler(x, y, z);
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}
		public void LookAt(Transform target) => LookAt(target.position);

		// Setting the parent keeps the world position, rotation and scale, as in Unity.
		public Transform parent
		{
			get => m_parent;
			set
			{
				if (value == m_parent) return;
				Vector3 p = position; Quaternion r = rotation; Vector3 s = lossyScale;
				Engine.SetParent(this, value);
				position = p; rotation = r;
				Vector3 ps = value != null ? value.lossyScale : Vector3.one;
				m_localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}
		static float Div(float a, float b) => b != 0 ? a / b : a;
		internal void RawSetParent(Transform p)
		{
			if (m_parent != null) m_parent.children.Remove(this);
			m_parent = p;
			if (p != null) p.children.Add(this);
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public bool IsChildOf(Transform p) => this == p || (m_parent != null && m_parent.IsChildOf(p));

		// Unity: a direct child by name, or a path of child names "a/b/c"; inactive ones included.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t.children)
					if (!c.destroyed && c.gameObject.name == part) { next = c; break; }
				// A blank placeholder (missing art, see Engine.cs) holds the named child blank too.
				if (next == null && t.gameObject.placeholder)
				{
					GameObject child = new GameObject(part, t.gameObject.inScene) { placeholder = true };
					child.transform.RawSetParent(t);
					next = child.transform;
				}
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) => Find(name);

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
