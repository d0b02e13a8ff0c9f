// Stand-in for the Unity engine: 2D colliders and overlap queries, 3D box colliders and camera raycasts.
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask m) { return m.value; }
		public static implicit operator LayerMask (int v) { return new LayerMask { value = v }; }
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		/// <summary>
		/// The offset here, like the box size and the circle radius, is not scaled by the
		/// transform, unlike Unity, which scales them by the object's scale.
		/// </summary>
		internal Vector3 Center { get { return transform.position + offset; } }
		// Distance from p to the nearest point of this shape.
		internal abstract float Distance (Vector3 p);
		internal abstract bool Overlaps (Collider2D other);
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		internal override float Distance (Vector3 p)
		{
			Vector3 c = Center;
			float dx = System.Math.Max (Mathf.Abs (p.x - c.x) - size.x / 2, 0), dy = System.Math.Max (Mathf.Abs (p.y - c.y) - size.y / 2, 0);
			return (float)System.Math.Sqrt (dx * dx + dy * dy);
		}
		internal override bool Overlaps (Collider2D other)
		{
			if (other is BoxCollider2D b) {
				Vector3 c = Center, d = b.Center;
				return Mathf.Abs (c.x - d.x) < (size.x + b.size.x) / 2 && Mathf.Abs (c.y - d.y) < (size.y + b.size.y) / 2;
			}
			return other.Overlaps (this);
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override float Distance (Vector3 p)
		{
			Vector3 d = p - Center;
			return System.Math.Max ((float)System.Math.Sqrt (d.x * d.x + d.y * d.y) - radius, 0);
		}
		internal override bool Overlaps (Collider2D other) { return other.Distance (Center) < radius; }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask)
		{
			return Engine.Live<Collider2D> ().FirstOrDefault (c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Distance (point) < radius);
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
	}

	public static class Physics
	{
		// The camera looks along z, so a ray hits the box colliders that hold its x, y; the nearest wins.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit {
				collider = Engine.Live<BoxCollider> ().Where (b => b.enabled && Holds (b, ray.origin))
					.OrderBy (b => b.transform.position.z + b.center.z).FirstOrDefault ()
			};
			return hitInfo.collider != null;
		}
		static bool Holds (BoxCollider b, Vector3 p)
		{
			Vector3 c = b.transform.position + b.center;
			return Mathf.Abs (p.x - c.x) <= b.size.x / 2 && Mathf.Abs (p.y - c.y) <= b.size.y / 2;
		}
	}
}
