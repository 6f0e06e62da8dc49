/*
 * Animates one pooled equipment drop. It arcs from the unit to the ground along a quadratic
 * Bezier, lights a grade-dependent FX on the first landing, then hops almost straight up and lands
 * again. After DropObjFlareFXTime it shrinks to nothing and is removed. _isFinish, set at the
 * second landing, separates the moving phase from the shrinking one. Any attached FX is detached
 * and destroyed both when the object is reused and when it is deleted.
 */
namespace PO
{
	using System;
	using UnityEngine;
    using UnityEngine.UI;

    public sealed class DropObject_Equipment : DropObject
    {
        /// <summary>
        /// _speedCurveTime is this time jittered by ±_dropSpeedCurveTimeOffset per drop; the curve
        /// scales progress along each arc.
        /// </summary>
        [SerializeField] private AnimationCurve _dropSpeedCurve                     = null;
        [SerializeField] private float _dropSpeedCurveTime                          = 0f;
        [SerializeField] private float _dropSpeedCurveTimeOffset                    = 0f;

        Vector3[] _bezierPoint3                                                     = new Vector3[3];

        /// <summary>
        /// 흐르는 느낌의 FX
        /// </summary>
        private FXHelper _LightFX                                                   = null;

        /// <summary>
        /// Landings so far: the first lights the FX and the second ends movement.
        /// </summary>
        private int _boundCnt                                                       = 0;

        /// <summary>
        /// Time spent resting after the second landing.
        /// </summary>
        private float _fxDurationTimer                                              = 0f;

        /// <summary>
        /// Resets per-use state; _destroyFx here clears any FX still attached from an earlier use
        /// of this pooled object.
        /// </summary>
        public void CreateItemObject(Vector3 startPos, Vector3 controlPoint, Vector3 endPos, int targetHeroIdx, int gradeNumber, Action finishCallback)
        {
            _init(targetHeroIdx, gradeNumber, finishCallback);

            _bezierPoint3[0]                                                        = startPos;
            _bezierPoint3[1]                                                        = controlPoint;
            _bezierPoint3[2]                                                        = endPos;

            _boundCnt                                                               = 0;
            _fxDurationTimer                                                        = 0f;

            _speedCurveTime                                                         = _dropSpeedCurveTime + UnityEngine.Random.Range(-_dropSpeedCurveTimeOffset, _dropSpeedCurveTimeOffset);

            _destroyFx();
        }

        public override void lateUpdate(float elapsed_time)
        {
            base.lateUpdate(elapsed_time);

            // Resting phase: once the timer passes DropObjFlareFXTime, scale shrinks each frame on
            // all axes by elapsed time times DropObjItemDecreaseScaleSpeed, and the object is
            // removed when X reaches zero.
            if (_isFinish == true)
            {
                // 타이머 증가.
                _fxDurationTimer += elapsed_time;

                // 일정시간이 지나면, 작아지면서 풀로 회귀.
                if (_fxDurationTimer > Config.DropObjFlareFXTime)
                {
                    _finish();

                    // 크기 점진적으로 줄이기.
                    transform.localScale -= new Vector3(elapsed_time, elapsed_time, elapsed_time) * Config.DropObjItemDecreaseScaleSpeed;

                    if (transform.localScale.x <= 0)
                    {
                        transform.localScale = Vector3.zero;

                        DeleteDropObject();
                    }
                }
            }
            else
            {
                // 현재 진행시간에 비례해서, 베이시어 커브를 따라 이동.
                float percent           = (_elapsed_time / _speedCurveTime) * (_boundCnt == 0 ? 1.0f : _boundCnt * Config.DropObjSpeedFactorByItemBounce);
                // Same progress formula as the coin, with DropObjSpeedFactorByItemBounce speeding
                // up the second arc.
                float curveValue        = _dropSpeedCurve.Evaluate(percent);
                float totalPercent      = percent * curveValue;

                transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], totalPercent);

                // 도착시 한번 튕기고, 가만히 있기.
                if (totalPercent > 1)
                {
                    // The drop sound plays only on the first landing.
                    if(_boundCnt == 0)
                    {
                        _playDropObjectSound("SndUI_Get_Item_Drop");
                    }

                    totalPercent = 1;

                    transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], totalPercent);

                    // 튀는 횟수 증가.
                    _boundCnt++;

                    // The FX name is built from _lightFX_StringFormat with the zero-based grade
                    // plus one, so grade 0 fills in 1; if getFX returns null, the drop carries on
                    // without FX.
                    if (_boundCnt == 1)
                    {
                        // 프레임워크 조정으로 +1
                        string fxName                               = string.Format(_lightFX_StringFormat, _gradeNumber + 1);

                        // FX 생성하기.
                        _LightFX                                    = HideSingletonMB<FXContainer>.Instance.getFX(fxName, FXHelper.eFxLodLevel.High);
                        if (_LightFX != null)
                        {
                            _LightFX.setParent(gameObject);
                        }
                    }
                    else if (_boundCnt == 2)
                    {
                        // Second landing: stop moving and start the resting timer.
                        _isFinish = true;

                        return;
                    }

                    _elapsed_time = 0.0f;

                    // 컨트롤포인트 y의 높이 증가.
                    float ctrlPointOffset       = _bezierPoint3[1].y - _bezierPoint3[0].y;        // bezier point 0 갱신 전에 구해주어야함. (y - y라서 상관없지만..)

                    // 다음 베지어포인트 좌표로 도달하기 위한 방향벡터 구하고 갱신. (포인트 0 갱신전에 구해줘야함. (말뚝처럼 땅에 박히는걸 방지하기 위해..))
                    Vector3 toEndDir            = _bezierPoint3[2] - _bezierPoint3[0];
                    // The direction is taken from the first arc before point 0 is overwritten; if
                    // that arc fell straight down, Normalize leaves it zero.
                    toEndDir.y                  = 0;
                    toEndDir.Normalize();

                    // 다음 베지어포인트 설정. (제자리에서 올라가기 때문에 END 포인트도 필요.)
                    _bezierPoint3[0]            = _bezierPoint3[2];
                    // The new end lies only float.Epsilon along that direction, effectively on the
                    // landing point, so the second hop rises and falls in place.
                    _bezierPoint3[2]            = _bezierPoint3[0] + toEndDir * float.Epsilon;
                    
                    // 컨트롤포인트 y 를 구한다              
                    Vector3 toEndPos            = _bezierPoint3[2] - _bezierPoint3[0];
                    float toEndDist             = Vector3.Magnitude(toEndPos) * Config.DropObjControlPointRatio;
                    // With a near-zero distance, the control point sits straight above the landing
                    // point, lifted by the first arc's lift times DropObjHeightFactorByItemBounce.
                    _bezierPoint3[1]            = _bezierPoint3[0] + (toEndDir * toEndDist) + new Vector3(0, ctrlPointOffset * Config.DropObjHeightFactorByItemBounce, 0);
                }
            }
        }

        /// <summary>
        /// The FX is removed before the base returns the object, so no FX stays attached to a
        /// pooled object.
        /// </summary>
        public override void DeleteDropObject()
        {
            _destroyFx();

            base.DeleteDropObject();
        }

        protected override void _finish()
        {
            base._finish();
        }

        /// <summary>
        /// Detaches the FX before destroying it and then clears the field, so repeated calls do
        /// nothing.
        /// </summary>
        private void _destroyFx()
        {
            if (_LightFX != null)
            {
                _LightFX.setParent(null);
                _LightFX.destroy(false);
                _LightFX                                                            = null;
            }
        }
    }
}
