// Stand-in for Unity's physics: box colliders by size, layers by the project's names, rigid bodies
// moved by forces, OverlapSphere, and OnCollisionEnter sent once when two colliders of one peer's
// world start to touch.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 Middle => transform.position + center;
		internal Vector3 Half => Vector3.Scale(transform.lossyScale, size) / 2;
	}

	public class CharacterController : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public bool freezeRotation;
		internal Vector3 force;

		/// <summary>A force for this physics step: it changes the velocity by force / mass over the step.</summary>
		public void AddForce(Vector3 f) => force += f;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class LayerMask
	{
		/// <summary>Unity's built-in layers, then the project's own from 8 on.</summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Volantin" };
		public static int NameToLayer(string name) => Array.IndexOf(names, name);
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static IEnumerable<Collider> Colliders() =>
			Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled);

		/// <summary>The colliders on the masked layers whose box reaches into the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 center, float radius, int layerMask = -1) =>
			Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0 && Distance(c, center) <= radius).ToArray();

		static float Distance(Collider c, Vector3 p)
		{
			Vector3 d = p - c.Middle, h = c.Half;
			return new Vector3(Math.Max(Math.Abs(d.x) - h.x, 0), Math.Max(Math.Abs(d.y) - h.y, 0), Math.Max(Math.Abs(d.z) - h.z, 0)).magnitude;
		}

		static bool Touch(Collider a, Collider b)
		{
			Vector3 d = a.Middle - b.Middle, h = a.Half + b.Half;
			return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y && Math.Abs(d.z) <= h.z;
		}

		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				if (!body.isKinematic)
				{
					body.velocity += (body.force / body.mass + (body.useGravity ? gravity : Vector3.zero)) * dt;
					body.velocity *= Math.Max(0f, 1f - body.drag * dt);
					body.transform.position += body.velocity * dt;
				}
				body.force = Vector3.zero;
			}
			List<Collider> all = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || Network.Theirs(a.gameObject) != Network.Theirs(b.gameObject) || !a.GetComponent<Rigidbody>() && !b.GetComponent<Rigidbody>() || !Touch(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b }, true, false);
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a }, true, false);
				}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
