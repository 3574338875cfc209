// Part of the engine stand-in: stands in for the engine's physics queries. A ray hits the enabled box and
// sphere colliders of active objects, each taken in world space (box: its centre and size scaled by the
// object's scale, unrotated; sphere: its radius scaled by the largest axis).
using System;

namespace UnityEngine
{
	/// <summary>
	/// From inside the sphere this gives the exit point; Unity reports no hit for a collider the
	/// ray starts in.
	/// </summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (GameObject go in Engine.all.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || col.destroyed || !col.enabled) continue;
					float d;
					if (!Hit(col, ray, out d) || d > best) continue;
					best = d;
					found = true;
					hitInfo.hitTransform = go.transform;
					hitInfo.hitDistance = d;
					hitInfo.hitPoint = ray.origin + ray.direction * d;
				}
			}
			return found;
		}

		static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		static bool Hit(Collider col, Ray ray, out float d)
		{
			Transform t = col.transform;
			Vector3 s = t.lossyScale;
			d = 0f;
			if (col is SphereCollider)
			{
				SphereCollider sc = (SphereCollider)col;
				float r = sc.radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
				Vector3 oc = ray.origin - t.TransformPoint(sc.center);
				float b = Dot(oc, ray.direction), q = Dot(oc, oc) - r * r, disc = b * b - q;
				if (disc < 0f) return false;
				float root = (float)Math.Sqrt(disc);
				d = -b - root >= 0f ? -b - root : -b + root;
				return d >= 0f;
			}
			BoxCollider bc = col as BoxCollider;
			if (bc == null) return false;
			Vector3 c = t.TransformPoint(bc.center);
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] mid = { c.x, c.y, c.z }, half = { Math.Abs(bc.size.x * s.x) / 2f, Math.Abs(bc.size.y * s.y) / 2f, Math.Abs(bc.size.z * s.z) / 2f };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float lo = mid[i] - half[i], hi = mid[i] + half[i];
				if (Math.Abs(dir[i]) < 1e-9f)
				{
					if (o[i] < lo || o[i] > hi) return false;
					continue;
				}
				float t1 = (lo - o[i]) / dir[i], t2 = (hi - o[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || far < 0f) return false;
			// From inside the box this hits at distance 0; Unity reports no hit.
			d = Math.Max(0f, near);
			return true;
		}
	}
}
