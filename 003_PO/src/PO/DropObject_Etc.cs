/*
 * Moves a dropped item along a quadratic Bezier arc to its landing point and then through one
 * short bounce. After that it waits for the flare delay, shrinks the item to nothing and deletes
 * it. CreateItemObject must run first: it fills the three control points, resets the counters and
 * picks a randomised duration. lateUpdate then moves the item, using _boundCnt to tell the first
 * arc from the bounce. It stops moving at the second landing, where _isFinish switches it into the
 * fade phase.
 */
using System;
using UnityEngine;

namespace PO
{
	public sealed class DropObject_Etc : DropObject
	{
		private Vector3[] _bezierPoint3 = new Vector3[3];
		[SerializeField]
		private AnimationCurve _dropSpeedCurve;
		[SerializeField]
		private float _dropSpeedCurveTime;
		[SerializeField]
		private float _dropSpeedCurveTimeOffset;
		private FXHelper _LightFX;
		/// <summary>
		/// Number of landings so far: 0 during the first arc, 1 during the bounce, 2 once motion
		/// has ended.
		/// </summary>
		private int _boundCnt;
		/// <summary>
		/// Time spent in the finished phase, measured against Config.DropObjFlareFXTime before
		/// shrinking starts.
		/// </summary>
		private float _fxDurationTimer;

		public void CreateItemObject(Vector3 startPos, Vector3 controlPoint, Vector3 endPos, int targetHeroIdx, int gradeNumber, Action finishCallback)
		{
			_init(targetHeroIdx, gradeNumber, finishCallback);
			_bezierPoint3[0] = startPos;
			_bezierPoint3[1] = controlPoint;
			_bezierPoint3[2] = endPos;
			_boundCnt = 0;
			_fxDurationTimer = 0f;
			// Duration varies per drop: with a curve time of 1 and an offset of 0.2 it falls
			// between 0.8 and 1.2.
			_speedCurveTime = _dropSpeedCurveTime + UnityEngine.Random.Range(-_dropSpeedCurveTimeOffset, _dropSpeedCurveTimeOffset);
			// Releases a light effect left over from an earlier use of this object, so
			// reinitialising it does not keep the old effect attached.
			if (null != _LightFX)
			{
				_LightFX.setParent(null);
				_LightFX.destroy(false);
				_LightFX = null;
			}
		}

		public override void lateUpdate(float elapsed_time)
		{
			base.lateUpdate(elapsed_time);


			if (_isFinish)
			{
				_fxDurationTimer += elapsed_time;


				if (Config.DropObjFlareFXTime < _fxDurationTimer)
				{
					_finish();
					// Each axis loses elapsed_time times the decrease speed per frame; the x axis
					// decides when it has reached zero.
					transform.localScale -= (new Vector3(elapsed_time, elapsed_time, elapsed_time) * Config.DropObjItemDecreaseScaleSpeed);
					if (0f >= transform.localScale.x)
					{
						transform.localScale = Vector3.zero;
						DeleteDropObject();
					}
				}
				return;
			}

			// During the bounce, progress is multiplied by _boundCnt times the bounce factor, so a
			// factor of 2 makes the bounce arc run twice as fast as the first arc.
			float t1 = _elapsed_time / _speedCurveTime * (0 == _boundCnt ? 1f : _boundCnt * Config.DropObjSpeedFactorByItemBounce);
			float angleCurveSpeedRatio = _dropSpeedCurve.Evaluate(t1);
			float t2 = t1 * angleCurveSpeedRatio;
			transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], t2);
			// Progress past 1 means the item has landed, so it is snapped to the end point instead
			// of overshooting.
			if (1.0f < t2)
			{
				if (0 == _boundCnt)
				{
					_playDropObjectSound("SndUI_Get_Item_Drop");
				}

				t2 = 1.0f;
				transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], t2);
				_boundCnt++;
				if (1 == _boundCnt)
				{
					// The effect name is built from the one-based grade, _gradeNumber + 1.
					string fxname = string.Format(_lightFX_StringFormat, _gradeNumber + 1);
					_LightFX = HideSingletonMB<FXContainer>.Instance.getFX(fxname, FXHelper.eFxLodLevel.High, false);
					if (null != _LightFX)
					{
						_LightFX.setParent(gameObject);
					}
				}
				else if (2 == _boundCnt)
				{
					_isFinish = true;
					return;
				}

				_elapsed_time = 0f;

				// The bounce arc starts at the old end point, and its end sits only float.Epsilon
				// away horizontally, so the item lands where it rose. Its control point is raised
				// by the first arc's rise times the bounce height factor.
				float interval_height = _bezierPoint3[1].y - _bezierPoint3[0].y;
				Vector3 direction = _bezierPoint3[2] - _bezierPoint3[0];
				direction.y = 0;
				direction.Normalize();
				_bezierPoint3[0] = _bezierPoint3[2];
				_bezierPoint3[2] = _bezierPoint3[0] + direction * float.Epsilon;
				var interval_magnitude = Vector3.Magnitude(_bezierPoint3[2] - _bezierPoint3[0]) * Config.DropObjControlPointRatio;
				_bezierPoint3[1] = _bezierPoint3[0] + direction * interval_magnitude + new Vector3(0, interval_height * Config.DropObjHeightFactorByItemBounce, 0);
			}
		}
		public override void DeleteDropObject()
		{
			_destroyFx();
			base.DeleteDropObject();
		}
		protected override void _finish()
		{
			base._finish();
		}
		private void _destroyFx()
		{
			if (null != _LightFX)
			{
				_LightFX.setParent(null);
				_LightFX.destroy(false);
				_LightFX = null;
			}
		}
	}
}
