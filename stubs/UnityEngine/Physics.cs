// Stand-in for the Unity engine, not the engine: rigidbodies that move with their velocity, sphere colliders,
// collision messages and ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationZ = 64, FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		// A force acts on a mass of 1 for one physics step of Time.fixedDeltaTime.
		public void AddForce(Vector3 force)
		{
			velocity += force * Time.fixedDeltaTime;
		}
	}

	public class Collider : Component
	{
	}

	// Centred on its transform.
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
	}

	public static class Physics
	{
		static readonly HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		static List<SphereCollider> Colliders()
		{
			List<SphereCollider> colliders = new List<SphereCollider>();
			foreach (GameObject go in Engine.scene)
				if (go.activeInHierarchy && go.GetComponent<SphereCollider>() is SphereCollider c)
					colliders.Add(c);
			return colliders;
		}

		// Moves each rigidbody by its velocity on the axes that are not frozen, then sends OnCollisionEnter
		// to both objects of each pair that begins to touch, one of them with a Rigidbody.
		internal static void Step()
		{
			foreach (GameObject go in Engine.scene.ToArray())
			{
				Rigidbody body = go.rigidbody;
				if (!body || !go.activeInHierarchy)
					continue;
				Vector3 step = body.velocity * Time.deltaTime;
				RigidbodyConstraints frozen = body.constraints;
				body.position += new Vector3(
					(frozen & RigidbodyConstraints.FreezePositionX) != 0 ? 0 : step.x,
					(frozen & RigidbodyConstraints.FreezePositionY) != 0 ? 0 : step.y,
					(frozen & RigidbodyConstraints.FreezePositionZ) != 0 ? 0 : step.z);
			}
			List<SphereCollider> colliders = Colliders();
			touching.RemoveWhere(pair => !colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2));
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					SphereCollider a = colliders[i], b = colliders[j];
					if (!a.rigidbody && !b.rigidbody)
						continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision(b.gameObject));
						b.gameObject.SendMessage("OnCollisionEnter", new Collision(a.gameObject));
					}
				}
		}

		// The nearest collider that the ray meets; one that holds the ray's origin is passed over.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (SphereCollider c in Colliders())
			{
				Vector3 oc = origin - c.transform.position;
				float b = Vector3.Dot(oc, d), inside = Vector3.Dot(oc, oc) - c.radius * c.radius, disc = b * b - inside;
				if (inside <= 0 || disc < 0)
					continue;
				float t = -b - MathF.Sqrt(disc);
				if (t < 0 || t >= hitInfo.distance)
					continue;
				Vector3 point = origin + d * t;
				hitInfo = new RaycastHit { collider = c, point = point, normal = (point - c.transform.position).normalized, distance = t };
			}
			return hitInfo.collider != null;
		}
	}
}
