// Stands in for Unity's engine: navigation (UnityEngine.AI). Agents keep their settings and move straight
// towards their destination each frame; there is no baked navigation mesh, so every point counts as on it.
using System.Collections.Generic;

namespace UnityEngine.AI
{
	public enum NavMeshPathStatus
	{
		PathComplete = 0,
		PathPartial = 1,
		PathInvalid = 2
	}

	public enum ObstacleAvoidanceType
	{
		NoObstacleAvoidance = 0,
		LowQualityObstacleAvoidance = 1,
		MedQualityObstacleAvoidance = 2,
		GoodQualityObstacleAvoidance = 3,
		HighQualityObstacleAvoidance = 4
	}

	public sealed class NavMeshPath
	{
		internal Vector3[] m_Corners = new Vector3[0];
		internal NavMeshPathStatus m_Status = NavMeshPathStatus.PathInvalid;
		public Vector3[] corners { get { return (Vector3[])m_Corners.Clone(); } }
		public NavMeshPathStatus status { get { return m_Status; } }
	}

	public struct NavMeshHit
	{
		public Vector3 position { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public int mask { get; set; }
		public bool hit { get; set; }
	}

	public static class NavMesh
	{
		public const int AllAreas = -1;
		static readonly List<string> s_Areas = new List<string> { "Walkable", "Not Walkable", "Jump" };

		public static int GetAreaFromName(string areaName)
		{
			int i = s_Areas.IndexOf(areaName);
			// Unknown names become new areas here; Unity returns -1 for an undefined name.
			if (i < 0 && !string.IsNullOrEmpty(areaName) && s_Areas.Count < 32)
			{
				s_Areas.Add(areaName);
				i = s_Areas.Count - 1;
			}
			return i;
		}
		public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
		{
			path.m_Corners = new[] { sourcePosition, targetPosition };
			path.m_Status = NavMeshPathStatus.PathComplete;
			return true;
		}
		/// <summary>
		/// Always true at the source point; Unity returns false when no mesh lies within
		/// maxDistance.
		/// </summary>
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition, hit = true, mask = areaMask };
			return true;
		}
		/// <summary>
		/// Always false here; Unity returns true when the ray meets a mesh edge.
		/// </summary>
		public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
		{
			hit = new NavMeshHit { position = targetPosition, distance = Vector3.Distance(sourcePosition, targetPosition) };
			return false;
		}
	}

	public sealed class NavMeshAgent : Behaviour
	{
		NavMeshPath m_Path = new NavMeshPath();
		int m_Corner;

		public float speed { get; set; } = 3.5f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int avoidancePriority { get; set; } = 50;
		public int areaMask { get; set; } = NavMesh.AllAreas;
		public bool updatePosition { get; set; } = true;
		public bool updateRotation { get; set; } = true;
		public bool isStopped { get; set; }
		public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		public Vector3 velocity { get; set; }
		public bool isOnNavMesh { get { return isActiveAndEnabled; } }
		public bool pathPending { get { return false; } }   // paths are computed at once
		public bool hasPath { get { return m_Path.m_Status != NavMeshPathStatus.PathInvalid && m_Corner < m_Path.m_Corners.Length; } }
		public NavMeshPath path { get { return m_Path; } set { SetPath(value); } }
		public Vector3 destination
		{
			get { return m_Path.m_Corners.Length > 0 ? m_Path.m_Corners[m_Path.m_Corners.Length - 1] : transform.position; }
			set { SetDestination(value); }
		}
		public Vector3 steeringTarget { get { return hasPath ? m_Path.m_Corners[m_Corner] : transform.position; } }
		public Vector3 desiredVelocity { get { return hasPath && !isStopped ? (steeringTarget - transform.position).normalized * speed : Vector3.zero; } }
		public float remainingDistance
		{
			get
			{
				if (!hasPath) return 0f;
				float d = Vector3.Distance(transform.position, m_Path.m_Corners[m_Corner]);
				for (int i = m_Corner; i + 1 < m_Path.m_Corners.Length; i++) d += Vector3.Distance(m_Path.m_Corners[i], m_Path.m_Corners[i + 1]);
				return d;
			}
		}

		public bool SetDestination(Vector3 target)
		{
			NavMesh.CalculatePath(transform.position, target, areaMask, m_Path);
			m_Corner = 1;
			EnsureMover();
			return true;
		}
		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path) { return NavMesh.CalculatePath(transform.position, targetPosition, areaMask, path); }
		public bool SetPath(NavMeshPath path)
		{
			m_Path = new NavMeshPath { m_Corners = path.m_Corners, m_Status = path.m_Status };
			m_Corner = m_Path.m_Corners.Length > 1 ? 1 : 0;
			EnsureMover();
			return path.m_Status != NavMeshPathStatus.PathInvalid;
		}
		public void ResetPath()
		{
			m_Path = new NavMeshPath();
			m_Corner = 0;
		}
		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			ResetPath();
			return true;
		}
		public void Move(Vector3 offset) { transform.position += offset; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }

		void EnsureMover()
		{
			if ((object)gameObject != null && GetComponent<NavMeshAgentMover>() == null) gameObject.AddComponent<NavMeshAgentMover>();
		}
		internal void Step(float dt)
		{
			if (!isActiveAndEnabled || isStopped || !hasPath || !updatePosition) return;
			// Full speed at once; acceleration and avoidance are ignored, unlike Unity.
			float budget = speed * dt;
			while (budget > 0f && m_Corner < m_Path.m_Corners.Length)
			{
				Vector3 target = m_Path.m_Corners[m_Corner];
				Vector3 pos = transform.position;
				float d = Vector3.Distance(pos, target);
				bool last = m_Corner == m_Path.m_Corners.Length - 1;
				if (last && d <= stoppingDistance)
				{
					ResetPath();
					break;
				}
				if (d <= budget)
				{
					transform.position = target;
					budget -= d;
					m_Corner++;
					if (m_Corner >= m_Path.m_Corners.Length) ResetPath();
				}
				else
				{
					Vector3 dir = (target - pos) / d;
					transform.position = pos + dir * budget;
					if (updateRotation && new Vector3(dir.x, 0f, dir.z).sqrMagnitude > 0f) transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
					velocity = dir * speed;
					budget = 0f;
				}
			}
			if (!hasPath) velocity = Vector3.zero;
		}
	}

	internal sealed class NavMeshAgentMover : MonoBehaviour
	{
		void Update()
		{
			foreach (NavMeshAgent a in GetComponents<NavMeshAgent>()) a.Step(Time.deltaTime);
		}
	}

	public sealed class NavMeshObstacle : Behaviour
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 1f;
	}
}
