// Stand-in for Unity's Transform and RectTransform: the object hierarchy with sibling order, and
// local and world position, rotation and scale. Every object's transform is a RectTransform here,
// whose anchoredPosition is the local x, y.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent => parentTransform;
		public Transform root => parentTransform == null ? this : parentTransform.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// With worldPositionStays this stub restores only world position and rotation; Unity also
		/// adjusts localScale so the world scale stays.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			if (!worldPositionStays) return;
			position = worldPosition;
			rotation = worldRotation;
		}

		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

		public void SetSiblingIndex(int index)
		{
			// An object with no parent keeps its order here, while Unity reorders root objects in
			// the scene.
			if (parentTransform == null) return;
			List<Transform> siblings = parentTransform.children;
			siblings.Remove(this);
			siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.ToWorld(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.FromWorld(value);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Turns the object by angle degrees about a world axis through point.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		Vector3 ToWorld(Vector3 local)
		{
			Vector3 p = localPosition + localRotation * new Vector3(local.x * localScale.x, local.y * localScale.y, local.z * localScale.z);
			return parentTransform == null ? p : parentTransform.ToWorld(p);
		}

		Vector3 FromWorld(Vector3 world)
		{
			Vector3 p = Quaternion.Inverse(localRotation) * ((parentTransform == null ? world : parentTransform.FromWorld(world)) - localPosition);
			return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
		}

		static float Divide(float a, float b) => b == 0 ? 0 : a / b;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get => new Vector2(localPosition.x, localPosition.y);
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}
}
