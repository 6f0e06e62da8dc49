/*
 * Flies a collectible sphere from a start point to a target hero along a cubic Bezier curve whose
 * two end points follow the hero every frame. CreateSphereObject resolves the hero's center bone,
 * or the root transform if that is missing, and builds the curve. It also attaches the grade
 * effect and plays the pickup sound. lateUpdate advances the curve and calls _finish when progress
 * passes 1 or the sphere passes the hero. _finish clears _targetTrans, so the next lateUpdate
 * deletes the object.
 */
using System;
using UnityEngine;

namespace PO
{
	public sealed class DropObject_Sphere : DropObject
	{
		[SerializeField]
		private AnimationCurve _chaseSpeedCurve;
		[SerializeField]
		private float _chaseSpeedCurveTime;
		[SerializeField]
		private float _chaseSpeedCurveTimeOffset;

		private Vector3 _prePos = Vector3.zero;
		private FXHelper _gradeFX;
		/// <summary>
		/// Stays -1 until SetParentHandle stores a value; this class only stores it and reads it
		/// back.
		/// </summary>
		private int _parentObjectHandle = -1;
		private Transform _targetTrans;
		private Vector3[] _bezierPoint4 = new Vector3[4];
		private Vector3 _endOffset = Vector3.zero;

		public int ParentHandle
		{
			get { return _parentObjectHandle; }
		}

		public void CreateSphereObject(Vector3 startPoint, Vector3 startOffset, Vector3 endOffset, int targetHeroIdx, int gradeNumber, Action finishCallback)
		{
			_init(targetHeroIdx, gradeNumber, finishCallback);
			// Chase duration is randomised per sphere by up to ± _chaseSpeedCurveTimeOffset.
			_speedCurveTime = _chaseSpeedCurveTime + UnityEngine.Random.Range(-_chaseSpeedCurveTimeOffset, _chaseSpeedCurveTimeOffset);
			UnitRef targetHeroRef = Singleton<UnitManager>.Instance.getUnit(_targetHeroUnitIdx);
			// With no live hero, _targetTrans stays null and the first lateUpdate deletes the
			// sphere.
			if (false == Ref.check(targetHeroRef))
			{
				_targetTrans = null;
				return;
			}
			_targetTrans = targetHeroRef.get().getDummy(DummyBone.DummyBoneType.Center).transform;
			if(null == _targetTrans)
			{
				_targetTrans = targetHeroRef.get().getRootTransform();
				Logger.error("_targetTrans == null, 히어로의 DummyBone - Center가 존재하지 않는다.");
			}
			transform.position = startPoint;

			_prePos = startPoint;
			_endOffset = endOffset;

			// The curve runs from the start point, past start+startOffset and target+endOffset,
			// and ends on the hero.
			_bezierPoint4[0] = startPoint;
			_bezierPoint4[1] = startPoint + startOffset;
			_bezierPoint4[2] = _targetTrans.position + _endOffset;
			_bezierPoint4[3] = _targetTrans.position;

			if (null != _gradeFX)
			{
				_gradeFX.destroy(false);
				_gradeFX = null;
			}
			string fxname = string.Format(_gradeFX_StringFormat, _gradeNumber + 1);
			_gradeFX = HideSingletonMB<FXContainer>.Instance.getFX(fxname, FXHelper.eFxLodLevel.High);
			if (null != _gradeFX)
			{
				_gradeFX.setParent(gameObject);
				_gradeFX.setPosition(startPoint);
				_gradeFX.ClearAllPaticles();
			}

			_playDropObjectSound("SndUI_Get_Item");
		}
		public void SetParentHandle(int parentObjHandle)
		{
			_parentObjectHandle = parentObjHandle;
		}

		public override void lateUpdate(float elapsed_time)
		{
			base.lateUpdate(elapsed_time);
			// A null target means either that creation found no hero or that _finish has already
			// run.
			if (null == _targetTrans)
			{
				DeleteDropObject();
				return;
			}
			if (_isFinish)
			{
				DeleteDropObject();
				return;
			}

			float beizerSpeedRatio = _elapsed_time / _speedCurveTime;
			float angleCurveSpeedRatio = _chaseSpeedCurve.Evaluate(beizerSpeedRatio);
			// Raw time progress is scaled by the curve's value at that point, so the curve shapes
			// the acceleration.
			float t = beizerSpeedRatio * angleCurveSpeedRatio;

			if (t > 1.0f)
			{
				_finish();
				return;
			}

			// The last two control points are moved to the hero's current position so the curve
			// keeps homing on a moving hero.
			_bezierPoint4[3] = _targetTrans.position;
			_bezierPoint4[2] = _targetTrans.position + _endOffset;

			Vector3 curGap = Utility.Bezier(_bezierPoint4[0], _bezierPoint4[1], _bezierPoint4[2], _bezierPoint4[3], t);

			// This vector runs from last frame's sphere position to the hero now. A negative dot
			// product with the direction from the new curve point to the hero means the sphere has
			// moved past the hero.
			Vector3 targetMoveDir = _targetTrans.position - _prePos;
			Vector3 curGapDir = _targetTrans.position - curGap;
			// The clamp only limits magnitude; the sign, which is all the test uses, is preserved.
			float dot = Mathf.Clamp(Vector3.Dot(targetMoveDir, curGapDir), -1, 1);
			//타겟이 움직이는 방향과, 타겟과 현재 위치까지의 갭 방향이 이루는 각도가 90도 이상이면, 타겟을 지나쳐서 달리고 있다.
			if (dot < 0f)
			{
				_finish();
				return;
			}
			//******************
			//chase 계산
			//******************
			transform.position = curGap;

			//이전 프레임의 위치 기록
			_prePos = curGap;
		}

		public override void DeleteDropObject()
		{
			base.DeleteDropObject();
		}
		protected override void _finish()
		{
			base._finish();

			// The sphere snaps onto the hero before _targetTrans is cleared, because the snap
			// still reads it.
			transform.position = _targetTrans.position;
			_targetTrans = null;
			_deleteFx();
			_isFinish = true;
			FXHelper.startFX("FX_Item_Drop_GetItem", transform.position, UnitRef.Null);
		}
		private void _deleteFx()
		{
			if (null != _gradeFX)
			{
				_gradeFX.setParent(null);
				// The grade effect is detached at the sphere's current position before it is
				// destroyed.
				_gradeFX.setPosition(transform.position);
				_gradeFX.destroy(false);
				_gradeFX = null;
			}
		}
	}
}
