// Stand-in for the Unity engine's physics: a collider is an axis-aligned box, and Host compares
// every pair of active colliders once a frame. No rigid bodies, no forces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;

		public Bounds bounds => new Bounds(transform.position + center, size);

		internal static bool Overlap(Bounds a, Bounds b) =>
			a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
	}

	public class Collision
	{
		public readonly Collider collider;

		internal Collision(Collider other) => collider = other;

		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		/// <summary>The active colliders whose box comes within radius of the centre.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var found = new List<Collider>();
			foreach (Collider collider in Host.Live<Collider>())
			{
				Bounds box = collider.bounds;
				float dx = position.x - Math.Clamp(position.x, box.min.x, box.max.x);
				float dy = position.y - Math.Clamp(position.y, box.min.y, box.max.y);
				float dz = position.z - Math.Clamp(position.z, box.min.z, box.max.z);
				if (dx * dx + dy * dy + dz * dz <= radius * radius)
					found.Add(collider);
			}
			return found.ToArray();
		}
	}
}
