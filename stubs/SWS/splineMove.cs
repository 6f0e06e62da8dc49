// Stand-in for SWS.splineMove (Simple Waypoint System): moves its object along a PathManager's waypoints at its
// speed in the frame loop, facing ahead, and counts the waypoint it last passed.
using DG.Tweening;
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public enum LoopType { none, loop, pingPong }

		public PathManager pathContainer;
		public bool onStart = false;
		public float speed = 5f;
		public Ease easeType = Ease.Linear;
		public LoopType loopType = LoopType.none;
		public float lookAhead = 0f;
		public int currentPoint = 0;

		Vector3[] mPoints;
		int mSegment;
		float mOnSegment;
		bool mMoving;
		int mDirection = 1;

		void Start()
		{
			if (onStart) StartMove();
		}

		public void SetPath(PathManager newPath)
		{
			Stop();
			pathContainer = newPath;
		}

		// Starts from the path's first waypoint.
		public void StartMove()
		{
			if (pathContainer == null || pathContainer.waypoints == null || pathContainer.waypoints.Length == 0) return;
			Transform[] wps = pathContainer.waypoints;
			mPoints = new Vector3[wps.Length];
			for (int i = 0; i < wps.Length; i++) mPoints[i] = wps[i].position;
			mSegment = 0;
			mOnSegment = 0f;
			mDirection = 1;
			currentPoint = 0;
			transform.position = mPoints[0];
			mMoving = mPoints.Length > 1;
			enabled = true;
		}

		public void Stop()
		{
			mMoving = false;
			currentPoint = 0;
		}

		public void ChangeSpeed(float value) { speed = value; }

		void Update()
		{
			if (!mMoving) return;
			float step = speed * Time.deltaTime;
			while (step > 0f && mMoving)
			{
				Vector3 from = mPoints[mSegment];
				Vector3 to = mPoints[mSegment + mDirection];
				float length = Vector3.Distance(from, to);
				float left = length - mOnSegment;
				if (step < left)
				{
					mOnSegment += step;
					step = 0f;
				}
				else
				{
					step -= left;
					mOnSegment = 0f;
					mSegment += mDirection;
					currentPoint = mSegment;
					if (mSegment + mDirection < 0 || mSegment + mDirection >= mPoints.Length) NextLap();
				}
			}
			Vector3 a = mPoints[mSegment];
			Vector3 b = mPoints[Mathf.Clamp(mSegment + mDirection, 0, mPoints.Length - 1)];
			float len = Vector3.Distance(a, b);
			Vector3 pos = len > 0f ? Vector3.Lerp(a, b, mOnSegment / len) : a;
			Vector3 ahead = b - pos;
			if (lookAhead > 0f && ahead.sqrMagnitude > 0.000001f) transform.rotation = Quaternion.LookRotation(ahead);
			transform.position = pos;
		}

		// At the end of the path: stop, start over, or turn back, by the loop type.
		void NextLap()
		{
			switch (loopType)
			{
				case LoopType.loop:
					mSegment = 0;
					currentPoint = 0;
					break;
				case LoopType.pingPong:
					mDirection = -mDirection;
					break;
				default:
					mMoving = false;
					break;
			}
		}
	}
}
