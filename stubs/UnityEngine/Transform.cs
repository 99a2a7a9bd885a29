// Plain stand-in for the Unity engine (not rebuilt): Transform, on a 2D plane. Position, scale and the
// angle about z pass from parent to child; x and y angles are kept but turn nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 localEulerAngles;

		Transform ()
		{
		}

		public Quaternion localRotation {
			get { return Quaternion.Euler (localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		/// <summary>
		/// A new parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				parentTransform?.children.Add (this);
				position = world;
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Vector3 TransformPoint (Vector3 point)
		{
			Vector3 scaled = new Vector3 (point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			Vector3 local = localPosition + Turn (scaled, localEulerAngles.z);
			return parentTransform == null ? local : parentTransform.TransformPoint (local);
		}

		public Vector3 InverseTransformPoint (Vector3 point)
		{
			if (parentTransform != null) {
				point = parentTransform.InverseTransformPoint (point);
			}
			Vector3 turned = Turn (point - localPosition, -localEulerAngles.z);
			return new Vector3 (turned.x / localScale.x, turned.y / localScale.y, turned.z / localScale.z);
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position = position + Turn (translation, Angle ());
		}

		public void Rotate (Vector3 eulerAngles)
		{
			localEulerAngles = localEulerAngles + eulerAngles;
		}

		float Angle ()
		{
			return localEulerAngles.z + (parentTransform == null ? 0f : parentTransform.Angle ());
		}

		/// <summary>
		/// Whether the point lies in the object's unit box, as its box collider spans it.
		/// </summary>
		internal bool Holds (Vector3 point)
		{
			Vector3 local = InverseTransformPoint (point);
			return Math.Abs (local.x) <= 0.5f && Math.Abs (local.y) <= 0.5f;
		}

		static Vector3 Turn (Vector3 vector, float degrees)
		{
			float radians = degrees * (float)Math.PI / 180f;
			float cos = (float)Math.Cos (radians), sin = (float)Math.Sin (radians);
			return new Vector3 (vector.x * cos - vector.y * sin, vector.x * sin + vector.y * cos, vector.z);
		}
	}
}
