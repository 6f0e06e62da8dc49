/*
 * Moves one pooled coin through three phases, one step per lateUpdate. First comes a quadratic
 * Bezier arc from the unit to the ground followed by a second bounce arc, then a pause on the
 * ground, then a cubic Bezier flight to the target unit that is re-aimed every frame. The phase is
 * read from two fields: _isFinish, set at the second landing, and _targetTrans, which is non-null
 * only during the flight. CreateDropObject resets the state for reuse from the pool. _finish plays
 * the pickup FX, snaps the coin onto the target and returns it through DeleteDropObject.
 */
namespace PO
{
	using System;
	using UnityEngine;

    public sealed class DropObject_Currency : DropObject
    {
        #region SerializeField
        /// <summary>
        /// Bounce timing: _speedCurveTime is set from _dropSpeedCurveTime jittered by
        /// ±_dropSpeedCurveTimeOffset per coin, and the curve scales progress along each arc.
        /// </summary>
        [SerializeField] private AnimationCurve _dropSpeedCurve = null;
        [SerializeField] private float _dropSpeedCurveTime                          = 0f;
        [SerializeField] private float _dropSpeedCurveTimeOffset                    = 0f;

        /// <summary>
        /// The same pair for the flight; _speedCurveTime switches to these values at the second
        /// landing.
        /// </summary>
        [SerializeField] private AnimationCurve _chaseSpeedCurve = null;
        [SerializeField] private float _chaseSpeedCurveTime                         = 0f;
        [SerializeField] private float _chaseSpeedCurveTimeOffset                   = 0f;
        #endregion

        /// <summary>
        /// Spin is applied to this child only, so rotation never disturbs the root's Bezier
        /// position; if no child is found, the coin simply does not spin.
        /// </summary>
        private GameObject _model                                                   = null;
        /// <summary>
        /// Counts landings; the second one ends the bounce phase.
        /// </summary>
        private int _boundCnt                                                       = 0;
        private float _waitTimer                                                    = 0f;
        /// <summary>
        /// Non-null only while flying to the unit, which makes it the switch between the ground
        /// phases and the flight.
        /// </summary>
        private Transform _targetTrans                                              = null;
        /// <summary>
        /// Set only for the first coin of a batch, and cleared once its sound has played.
        /// </summary>
        private bool _isFirstCurrency                                               = false;

        #region BezierVectors

        /// <summary>
        /// Start, control and end of the current bounce arc; rewritten in place after the first
        /// landing.
        /// </summary>
        Vector3[] _bezierPoint3                                                     = new Vector3[3];
        Vector3 _randomSpin                                                         = Vector3.zero;

        /// <summary>
        /// Flight curve: the first two points are fixed when the flight begins, and the last two
        /// follow the target.
        /// </summary>
        Vector3[] _bezierPoint4                                                     = new Vector3[4];
        /// <summary>
        /// Kept so the third flight point can be recomputed from the moving target every frame.
        /// </summary>
        Vector3 _endOffset                                                          = Vector3.zero;
        /// <summary>
        /// Position on the previous flight frame, used to detect passing the target.
        /// </summary>
        Vector3 _prePos                                                             = Vector3.zero;
        #endregion // BezierVectors

        void Awake()
        {
            _model = Utility.findChild(gameObject, "model");
        }

        /// <summary>
        /// Resets every per-use field so a recycled coin starts fresh; _init gets grade 0 because
        /// coins carry no item grade.
        /// </summary>
        public void CreateDropObject(Vector3 startPos, Vector3 controlPoint, Vector3 endPos, int targetHeroIdx, bool isFirstCurrency, Action finishcallback)
        {
            _init(targetHeroIdx, 0, finishcallback);

            _isFirstCurrency = isFirstCurrency;

            _bezierPoint3[0]                                                        = startPos;
            _bezierPoint3[1]                                                        = controlPoint;
            _bezierPoint3[2]                                                        = endPos;

            _boundCnt                                                               = 0;
            _waitTimer                                                              = 0f;

            // Per-axis angles passed to Rotate on every lateUpdate, so the spin speed is per
            // frame, not per second.
            _randomSpin                                                             = new Vector3(UnityEngine.Random.Range(Config.DropObjCoinRotateSpeedMin, Config.DropObjCoinRotateSpeedMax), UnityEngine.Random.Range(Config.DropObjCoinRotateSpeedMin, Config.DropObjCoinRotateSpeedMax), UnityEngine.Random.Range(Config.DropObjCoinRotateSpeedMin, Config.DropObjCoinRotateSpeedMax));

            _speedCurveTime                                                         = _dropSpeedCurveTime + UnityEngine.Random.Range(-_dropSpeedCurveTimeOffset, _dropSpeedCurveTimeOffset);
        }

        /// <summary>
        /// Base lateUpdate runs first; the inherited _elapsed_time and _speedCurveTime drive all
        /// curve progress below.
        /// </summary>
        public override void lateUpdate(float elapsed_time)
        {
            base.lateUpdate(elapsed_time);


            // 추적대상 트랜스폼 정보 갱신.
            if (_targetTrans == null)
            {
                #region 추적
                // 땅에 착지한 후, 일정시간(WAITTIME) 이후에 떠오르면서, 유닛을 향해서 날아간다.
                if (_isFinish)
                {
                    // After the second landing the coin waits DropObjGoldWaitTime before it looks
                    // up its unit.
                    _waitTimer += elapsed_time;

                    if (_waitTimer > Config.DropObjGoldWaitTime)
                    {
                        UnitRef unit = Singleton<UnitManager>.Instance.getUnit(_targetHeroUnitIdx);

                        // If the unit is gone by then, the coin is removed at once instead of
                        // flying.
                        if (!Ref.check(unit))
                        {
                            _targetTrans = null;

                            DeleteDropObject();

                            return;
                        }

                        // 드랍될 대상 영웅의 센터 본 위치를 찾아 가져온다.
                        _targetTrans = unit.get().getDummy(DummyBone.DummyBoneType.Center).transform;

                        // 타겟이 NULL이면, RootTransform
                        if (_targetTrans == null)
                        {
                            // Without a Center dummy bone the flight aims at the unit's root
                            // transform instead, and an error is logged.
                            _targetTrans = unit.get().getRootTransform();

                            Logger.error("_targetTrans == null, 히어로의 DummyBone - Center가 존재하지 않는다.");
                        }

                        // The flight starts at the coin, bulges out by a random start offset,
                        // comes in from a random height above the target and ends on the target
                        // itself.
                        Vector3 startOffset = new Vector3(UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ), UnityEngine.Random.Range(Config.DropObjStartOffsetYMin, Config.DropObjStartOffsetYMax), UnityEngine.Random.Range(-Config.DropObjStartOffsetXZ, Config.DropObjStartOffsetXZ));
                        _endOffset = new Vector3(0, UnityEngine.Random.Range(Config.DropObjEndOffsetYMin, Config.DropObjEndOffsetYMax), 0);

                        _prePos = transform.position;

                        _bezierPoint4[0] = transform.position;
                        _bezierPoint4[1] = transform.position + startOffset;
                        _bezierPoint4[2] = _targetTrans.position + _endOffset;
                        _bezierPoint4[3] = _targetTrans.position;

                        // Restarting the clock makes flight progress begin at zero.
                        _elapsed_time = 0.0f;

                        //골드가 떠오르고 있을 때 회전이 너무 빨라서, 보정값으로 나누어서 회전 속도를 줄인다.
                        _randomSpin /= Config.DropObjRotSpeedFactorByCoinBounce;
                    }
                }
                #endregion // 추적
                else
                {
                    #region 땅에 튀는 과정
                    // Bounce phase: spin the model and advance along the current arc.
                    if (_model != null)
                    {
                        _model.transform.Rotate(_randomSpin);
                    }

                    // 현재 진행시간에 비례해서, 베이시어 커브를 따라 이동.
                    float percent                                                   = (_elapsed_time / _speedCurveTime) * (_boundCnt == 0 ? 1 : _boundCnt * Config.DropObjSpeedFactorByCoinBounce);
                    // Progress rises faster on the second arc. With _speedCurveTime 0.5 and 0.25 s
                    // elapsed, percent is 0.5 on the first arc, and 1.0 on the second if
                    // DropObjSpeedFactorByCoinBounce is 2. The curve value then scales it, and the
                    // arc ends once the product passes 1.
                    float curveValue                                                = _dropSpeedCurve.Evaluate(percent);
                    float totalPercent                                              = percent * curveValue;

                    transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], totalPercent);

                    // 도착시 한번 튕기고, 가만히 있기.
                    if (totalPercent > 1)
                    {
                        // Clamping to 1 puts the coin exactly on the arc's end point before the
                        // next step is decided.
                        totalPercent                                                 = 1;

                        transform.position = Utility.Bezier(_bezierPoint3[0], _bezierPoint3[1], _bezierPoint3[2], totalPercent);

                        // 튀는 횟수 증가.
                        _boundCnt++;

                        // 두번 튀었으면 끝.
                        if (_boundCnt >= 2)
                        {
                            // Second landing: the coin lies nearly flat (X about -90 degrees with
                            // a small random tilt) and timing switches to the chase values. Only
                            // the first coin plays one of three gold sounds, where Random.Range(0,
                            // 3) picks index 0, 1 or 2.
                            _isFinish = true;

                            if (_model != null)
                            {
                                _model.transform.localRotation                      = Quaternion.Euler(-90 + UnityEngine.Random.Range(-Config.DropObjCoinWaitRandomAngle, Config.DropObjCoinWaitRandomAngle), 0, UnityEngine.Random.Range(-Config.DropObjCoinWaitRandomAngle, Config.DropObjCoinWaitRandomAngle));
                            }


                            _speedCurveTime                                         = _chaseSpeedCurveTime + UnityEngine.Random.Range(-_chaseSpeedCurveTimeOffset, _chaseSpeedCurveTimeOffset);


                            // 사운드.
                            if(_isFirstCurrency)
                            {
                                _isFirstCurrency = false;

                                int randomIdx                                       = UnityEngine.Random.Range(0, 3);

                                string[] nameArray                                  = new string[] { "SndUI_Get_Gold_1", "SndUI_Get_Gold_2", "SndUI_Get_Gold_3" };

                                _playDropObjectSound(nameArray[randomIdx]);
                            }

                            return;
                        }

                        // First landing: restart the clock, speed up the spin and build a second
                        // arc from the landing point; the old lift must be read before point 0 is
                        // replaced.
                        _elapsed_time = 0.0f;
                        _randomSpin *= Config.DropObjRotSpeedFactorByCoinBounce;

                        // 컨트롤포인트 y의 높이 증가.
                        float ctrlPointOffset                                       = _bezierPoint3[1].y - _bezierPoint3[0].y;

                        // 다음 베지어포인트 설정.
                        _bezierPoint3[0]                                            = _bezierPoint3[2];
                        // The new end lies at the same height, a random step within
                        // ±DropObjGoldOffsetZXByBounce on X and Z from the first landing.
                        _bezierPoint3[2]                                            = _bezierPoint3[0] + new Vector3(UnityEngine.Random.Range(-Config.DropObjGoldOffsetZXByBounce, Config.DropObjGoldOffsetZXByBounce), 0, UnityEngine.Random.Range(-Config.DropObjGoldOffsetZXByBounce, Config.DropObjGoldOffsetZXByBounce));

                        Vector3 toEndDir                                            = _bezierPoint3[2] - _bezierPoint3[0];
                        toEndDir.y = 0;

                        float toEndDist                                             = toEndDir.magnitude * Config.DropObjDistanceFactorByCoinBounce;
                        toEndDir.Normalize();

                        // The new control point sits out by the step distance times
                        // DropObjDistanceFactorByCoinBounce, and its lift is the first arc's lift
                        // times DropObjHeightFactorByCoinBounce; a lift of 2 with a factor of 0.5
                        // gives 1.
                        _bezierPoint3[1]                                            = _bezierPoint3[0] + toEndDir * toEndDist + new Vector3(0, ctrlPointOffset * Config.DropObjHeightFactorByCoinBounce, 0);
                    }
                    #endregion // 땅에 튀는 과정
                }
            }
            else //추적 대상이 있다면,
            {
                #region 추적
                if (_targetTrans == null) //대상이 갑자기 없어진 상황
                {
                    DeleteDropObject(); //드랍오브젝트를 삭제한다.
                    
                    return; 
                }

                if (_model != null)
                {
                    _model.transform.Rotate(_randomSpin);
                }

                // 현재 진행시간에 비례해서, 베이시어 커브를 따라 이동.
                float percent                                                       = _elapsed_time / _speedCurveTime;
                // Flight progress uses the chase curve with no bounce factor.
                float curveValue                                                    = _chaseSpeedCurve.Evaluate(percent);
                float totalPercent                                                  = percent * curveValue;

                // 벽에 박히는 등의 상황으로, 막히면 도착처리
                if (totalPercent > 1)
                {
                    // Progress past 1 ends the flight even if the coin never reached the target.
                    _finish();

                    return;
                }

                // 추적하는 대상이 이동할 경우에 대비해, 목적지 재설정.
                _bezierPoint4[3]                                                    = _targetTrans.position;
                // Only the last two points follow the target, so the flight bends toward a moving
                // unit while its start stays fixed.
                _bezierPoint4[2]                                                    = _targetTrans.position + _endOffset;

                Vector3 newPosition = Utility.Bezier(_bezierPoint4[0], _bezierPoint4[1], _bezierPoint4[2], _bezierPoint4[3], totalPercent);

                // moveDir points from last frame's position to the target, and toTargetDir from
                // the new position to the target. A negative dot product means the new position
                // lies beyond the target, so the coin counts as arrived; clamping to [-1, 1] keeps
                // the sign, which is all that is tested.
                Vector3 moveDir                                                     = _targetTrans.position - _prePos;
                Vector3 toTargetDir                                                 = _targetTrans.position - newPosition;

                // 유닛의 위치를 넘어가려 한다면, 유닛에 닿은 것으로 처리하고, 목적지에 도착시키고 드랍오브젝트를 반환한다.
                if (Mathf.Clamp(Vector3.Dot(moveDir, toTargetDir), -1.0f, 1.0f) < 0.0f)
                {
                    _finish();

                    return;
                }

                transform.position = newPosition;

                // Remembers this frame's position for the next overshoot test.
                _prePos = newPosition;
                #endregion // 추적
            }
        }


        /// <summary>
        /// Runs the base finish first, plays the gold FX where the coin is and snaps it onto the
        /// target. It then clears _targetTrans before returning the coin, so the next use starts
        /// outside the flight phase.
        /// </summary>
        protected override void _finish()
        {
            base._finish();

            // 폭파 이펙트 생성 후 실행.
            FXHelper.startFX("FX_Item_Drop_GetGold", transform.position);

            transform.position = _targetTrans.position;

            // 종료 처리.
            _targetTrans                                                            = null;

            DeleteDropObject();
        }

        public override void DeleteDropObject()
        {
            base.DeleteDropObject();
        }
    }
}
