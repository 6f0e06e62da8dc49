/*
 * Holds every registered gimmick by its GameObject name and ticks each one every frame. It
 * periodically reports the nearest active gimmick within interaction range of the main hero to
 * subscribed callbacks. Init stores the hero and starts a one-second timer that sets
 * IgnoreTriggerImmediate. ClearAll deactivates and forgets all gimmicks and resets the flag, the
 * search timer and the callbacks. The lookup methods walk the table and return null when a match
 * is missing or is not of the requested type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    /**
     * 기믹 매니저
     * 특정 영역 안에 들어가면 이벤트를 발생시킨다??
     */
    public sealed class GimmickManager : Singleton<GimmickManager>
    {
        Dictionary<string, Gimmick> _gimmickTable = new Dictionary<string, Gimmick>();
        HeroRef _mainHero;
        float _check_timer = 0f;
        Action<Gimmick> _gimmickChangedCallback;

        // NOTE: 스테이지 로드 이후에, 메인 유닛이 특정 기믹 근처에 있을수 있다. 하지만 그 기믹에 Trigger를 동작시키는건 기능이 아님.
        // Trigger Immediate 되는 상황을 1초간 날려서 근처 기믹에 트리거가 발동 되지 않게 한다
        public static bool IgnoreTriggerImmediate { get; private set; }

        ////////////////////////////////////////////////////////////////////////////////////////////////////

        /**
         * 초기화 한다.
         */
        public void Init(HeroRef mainHero)
        {
            _mainHero = mainHero;
            // The callback handed to startTimer with 1f is what turns IgnoreTriggerImmediate on;
            // until then it stays false.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1f, () =>
            {
                IgnoreTriggerImmediate = true;
            });
        }

        public void ClearAll ()
        {
            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                // Deactivating hides each gimmick's effects before the table drops its references.
                gimmick.deactivate ();
            }

            _gimmickTable.Clear ();

            IgnoreTriggerImmediate = false;
            _check_timer = 0;
            // Setting the delegate to null removes every callback added through
            // AddClosestGimmickCallback.
            _gimmickChangedCallback = null;
        }

        /**
         * 매 틱마다 호출. 매니저는 가장 근처에 있는 기믹을 선택한다.
         * @param elapsed_time 이전 프레임으로 부터 경과된 시간(초 단위값)
         */
        public void update (float elapsed_time)
        {
            // Without a valid hero, gimmick timers do not advance either, since their update calls
            // come after this check.
            if (!Ref.check (_mainHero))
            {
                return;
            }

            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                gimmick.update (elapsed_time);
            }

            _check_timer += elapsed_time;
            // Example: with a repeat time of 0.5 and frames of 0.2 s, the sum reaches 0.6 on the
            // third frame and a search runs. Resetting to 0 discards the extra 0.1.
            if (_check_timer > Config.GimmickSearchRepeatTime)
            {
                _check_timer = 0f;
                Gimmick gimmick = _FindClosestGimmick ();
                // 기믹 변경 이벤트 발생
                if (_gimmickChangedCallback != null)
                {
                    // The callback fires after every search, including with null when no gimmick
                    // is in range.
                    _gimmickChangedCallback (gimmick);
                }
            }
        }

        /**
         * 기믹 변경시 콜백 설정
         */
        public void AddClosestGimmickCallback (Action<Gimmick> callback)
        {
            // Callbacks combine with +=, so adding the same one twice calls it twice.
            _gimmickChangedCallback += callback;
        }

        /**
         * 기믹 추가
         * @param gimmick 추가할 기믹
         */
        public void AddGimmick(Gimmick gimmick)
        {
            string name = gimmick.GetGimmickName ();
            // Dictionary.Add throws when another gimmick already has the same name.
            _gimmickTable.Add(name, gimmick);
        }

        public T GetGimmick<T>(string gimmickName) where T : Gimmick
        {
            if (string.IsNullOrEmpty(gimmickName))
            {
                return null;
            }

            Gimmick gimmick;
            if (_gimmickTable.TryGetValue(gimmickName, out gimmick))
            {
                if (gimmick is T)
                {
                    return (T)gimmick;
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        public List<T> GetGimmickList<T>() where T : Gimmick
        {
            List<T> gimmickList = new List<T>();
            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                KeyValuePair<string, Gimmick> pair = iter.Current;
                Type type = pair.Value.GetType ();
                // Matches the exact type or its direct base only. Example: if B derives from A and
                // C from B, GetGimmickList<A> returns A and B instances but not C.
                if (type == typeof (T) || type.BaseType == typeof (T))
                {
                    gimmickList.Add((T) pair.Value);
                }
            }

            return gimmickList;
        }

        /**
         * 기믹 리스트를 리턴한다. 조건은 기믹의 PParamId
         */
        public List<Gimmick> FindGimmickListAll(int gimmickPParamId)
        {
            List<Gimmick> list = new List<Gimmick>();

            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                if (gimmick.GetGimmickPParamID() == gimmickPParamId)
                {
                    list.Add(gimmick);
                }
            }

            return list;
        }

        /**
         * 기믹을 찾는다. (찾는 조건은 gimmickIdx, gimmickPparamId)
         */
        public T FindGimmick<T>(int gimmickIdx, int gimmickPParamId) where T : Gimmick
        {
            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                // The first gimmick matching the index and table ID decides the result. If it is
                // not a T, the search ends with null rather than continuing.
                if (gimmick.IsSameGimmick(gimmickIdx, gimmickPParamId))
                {
                    if (gimmick is T)
                    {
                        return (T)gimmick;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            return null;
        }

        public T FindGimmick<T>(Gimmick gimmick) where T : Gimmick
        {
            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gmk = iter.Current.Value;
                // Same first-match rule, comparing the other gimmick's table ID and index.
                if (gmk.IsSameGimmick (gimmick))
                {
                    if (gmk is T)
                    {
                        return (T) gmk;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            return null;
        }

        /*!
         * 기믹을 찾는다. (찾는 조건은 gimmickIdx, type)
         */
        public T FindGimmick<T> (int gimmickIdx, byte gimmickType) where T : Gimmick
        {
            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                // Same first-match rule, comparing index and GimmickType; the byte parameter
                // selects the matching IsSameGimmick overload.
                if (gimmick.IsSameGimmick (gimmickIdx, gimmickType))
                {
                    if (gimmick is T)
                    {
                        return (T)gimmick;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            return null;
        }

        /**
         * 거리계산
         */
        public Gimmick FindClosestGimmick()
        {
            return _FindClosestGimmick();
        }

        /**
         * 가장 가까운 기믹을 리턴한다.
         */
        Gimmick _FindClosestGimmick()
        {
            Gimmick closestGimmick = null;
            // A large starting value that an in-range gimmick's squared distance replaces.
            float closestDist = int.MaxValue;

            Dictionary<string, Gimmick>.Enumerator iter = _gimmickTable.GetEnumerator ();
            while (iter.MoveNext ())
            {
                Gimmick gimmick = iter.Current.Value;
                if (gimmick.GetState () != Gimmick.State.Active)
                { // 활성화 상태가 아니다.
                    continue;
                }

                Vector3 gimmickPosition = gimmick.getPosition ();
                gimmickPosition.y = 0f;
                // Both positions have y set to 0, so height differences are ignored and only
                // squared distances are compared.
                float dist = (gimmickPosition - _mainHero.get ().getPosition2D ()).sqrMagnitude;
                // Example: with an interaction radius of 5, a gimmick 4 units away gives 16,
                // within 25, and is kept. One 6 units away gives 36 and is skipped.
                if (dist > gimmick.GetInteractionRadius () * gimmick.GetInteractionRadius())
                {
                    continue;
                }

                // With <=, a tie goes to the gimmick met later in the dictionary's enumeration.
                if (dist <= closestDist)
                {
                    closestDist = dist;
                    closestGimmick = gimmick;
                }
            }

            return closestGimmick;
        }
    }
}
