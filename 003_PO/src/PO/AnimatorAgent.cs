/*
 * Wraps one Unity Animator and plays clips by name on layer 0, either with a crossfade or a hard
 * cut, while tracking the current clip's name, speed, loop flag and one-shot finish callback. A
 * PlayAni call made before Init is kept as a single reservation, which PlayReservedAni replays
 * later, and NextAni builds a first-in, first-out queue. The owner must call Update each frame.
 * Update fires the finish callback, starts at most one queued clip, and then restarts a looping
 * clip whose state has run past its end. Every speed is multiplied by a global factor, and
 * swapping the controller stops playback and can restore the controller captured at Init.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PO
{
    /// <summary>
    /// 애니매이션 재생 / 완료이벤트 / 루핑 등을 제어하는 애니매이션 에이전트
    /// </summary>
    public class AnimatorAgent
    {
        /// <summary>
        /// One queued request from NextAni. Update dequeues it once the current clip is finished
        /// and passes its fields to PlayAni, with isCorpse false and a start time of 0.
        /// </summary>
        protected class ReversedNextAniData
        {
            public string AniName = string.Empty;
            public bool Loop = false;
            public float Speed = 1.0f;
            public bool ForceChange = false;
            public bool NoBlend = false;
            public Action AniFinishCallback = null;
        }

        // 애니메이터 컴포넌트
        private Animator _animator = null;

        // 현재 애니매이션 정보
        private int _cur_ani_name_hash = 0;
        /// <summary>
        /// Name of the clip last started by PlayAni. When it is empty, any name gets through
        /// PlayAni's same-name check; _cur_ani_name_hash holds its hash for the loop replay.
        /// </summary>
        private string _cur_ani_name = string.Empty;
        /// <summary>
        /// Per-clip speed as given to PlayAni, before the global factor is applied.
        /// SetGlobalAniSpeed multiplies this value again.
        /// </summary>
        private float _cur_ani_speed = 1.0f;
        private bool _cur_ani_loop = false;
        private bool _cur_ani_no_blend = false;
        /// <summary>
        /// One-shot callback for a non-looping clip. Update clears it before invoking it, so it
        /// fires once.
        /// </summary>
        private Action _cur_ani_finished_callback = null;

        // 예약된 애니매이션 정보
        private string _reserved_ani_name = string.Empty;
        /// <summary>
        /// Reserved request, filled only when PlayAni runs with no Animator. Each such call
        /// overwrites the previous one, and isCorpse and force are not kept.
        /// </summary>
        private float _reserved_ani_speed = 1.0f;
        private bool _reserved_ani_loop = false;
        private bool _reserved_no_blend = false;
        private Action _reserved_ani_finished_callback = null;
        private float _reserved_ani_time = 0.0f;

        // 예약된 유지되는 애니매이션 정보
        private Queue<ReversedNextAniData> _reserved_next_ani_queue = new Queue<ReversedNextAniData>();

        // 항상 애니매이션 수행 플래그 (루프에 필요)
        private bool _always_animate = false;

        /// <summary>
        /// Multiplier applied on top of every per-clip speed, e.g. clip speed 1.5 with global 0.5
        /// gives Animator.speed 0.75.
        /// </summary>
        private float _global_ani_speed = 1.0f;

        // 애니매이션 플레이 완료 이벤트
        private Action<string, bool> _onChangedTrack = null;
        /// <summary>
        /// Called with the requested name when PlayAni finds no clip for it; the current clip state
        /// is left unchanged.
        /// </summary>
        private Action<string> _onPlayAniException = null;

        /// <summary>
        /// Controller found on the Animator at Init; ChangeAnimatorController(null) puts it back.
        /// </summary>
        private UnityEngine.RuntimeAnimatorController _originalController;

        // 항상 애니매이션 수행 플래그
        public bool Always_animate
        {
            get { return _always_animate; }
            set { _always_animate = value; }
        }

        // 애니매이션 종료 이벤트
        public Action<string, bool> OnChangedTrack
        {
            get { return _onChangedTrack; }
            set { _onChangedTrack = value; }
        }

        // [테스트코드]정상적인 Play를 못했을 경우
        public Action<string> OnPlayAniException
        {
            get { return _onPlayAniException; }
            set { _onPlayAniException = value; }
        }

        public UnityEngine.RuntimeAnimatorController OriginalController
        {
            get { return _originalController; }
        }
        /// <summary>
        /// The finish callback runs before the queue check. If the callback starts another clip,
        /// the queue waits for that clip to finish too. The loop replay runs last.
        /// </summary>
        public void Update(float elapsed_time)
        {
            // 완료 이벤트
            if (_cur_ani_finished_callback != null &&
                IsAnimationFinished("") == true)
            {
                // Copied and cleared before the call so that a callback which calls PlayAni with a
                // new callback keeps the new one, and so that the old callback never fires twice.
                Action finished_callback = _cur_ani_finished_callback;
                _cur_ani_finished_callback = null;
                finished_callback();
            }

            // 애니매이션 플레이 스케쥴이 있는지
            if (_reserved_next_ani_queue.Count > 0 &&
                IsAnimationFinished("") == true)
            {
                // Only one entry starts per Update. IsAnimationFinished is false while a looping
                // clip plays, so queued entries wait behind a loop.
                ReversedNextAniData data = _reserved_next_ani_queue.Dequeue();

                PlayAni(
                data.AniName,
                data.Loop,
                false,
                data.Speed,
                data.ForceChange,
                data.NoBlend,
                0,
                data.AniFinishCallback
                );
            }
            _ReplayLoopAnimation(elapsed_time);
        }

        // * 애니매이션 플레이 완료 메서드
        //  루프 애니매이션 완료 시 다시 플레이

        private void _ReplayLoopAnimation(float elapsed_time)
        {
            // 계속 플레이 애니매이션을 위한 처리
            if (_animator != null && _animator.gameObject.activeInHierarchy == true)
            {
                // 현재 애니매이션 정보
                AnimatorStateInfo curStateInfo = _animator.GetCurrentAnimatorStateInfo(0);

                // Loop 모드
                if (_cur_ani_loop == true)
                {
                    // When the looping state has passed its end and is still the current clip,
                    // Play restarts it. elapsed_time is passed as the normalized start, so 0.016
                    // resumes the clip 1.6% into its length. Nothing happens while the Animator's
                    // object is inactive in the hierarchy.
                    if (curStateInfo.normalizedTime >= 1.0f &&
                    curStateInfo.IsName(_cur_ani_name) == true)
                    {
                        _animator.Play(_cur_ani_name_hash, 0, elapsed_time);
                    }
                }
            }
        }

        /// <summary>
        /// 애니매이션 에이전트 객체 초기화 메서드
        /// </summary>
        public void Init(Animator animator)
        {
            // Init does not play a reservation made while _animator was null; PlayReservedAni must
            // be called afterwards.
            _animator = animator;
            _originalController = animator.runtimeAnimatorController;
        }

        /// <summary>
        /// 해당 이름의 애니메이션이 존재하는지 확인
        /// </summary>
        public bool IsExistAni(string name)
        {
            if (_animator == null)
                return false;

            // IsExistAni and GetAniTime both rely on the Animator's GetClip lookup; with no
            // Animator they return false or 0.
            AnimationClip clip = _animator.GetClip(name);
            if (clip != null)
            {
                return true;
            }
            return false;
        }

        public float GetAniTime(string name)
        {
            if (_animator == null)
                return 0;

            AnimationClip clip = _animator.GetClip(name);
            if (clip == null)
            {
                return 0;
            }
            else
            {
                // Clip length in seconds, not adjusted for playback speed.
                return clip.length;
            }
        }

        public float GetRemainAniTime()
        {
            if (_animator == null)
                return 0;

            // The lookup only checks that the current name resolves to a clip. The time comes from
            // the layer 0 state, which can still be the previous clip during a crossfade.
            AnimationClip clip = _animator.GetClip(_cur_ani_name);
            if (clip == null)
            {
                return 0;
            }
            else
            {
                AnimatorStateInfo stateinfo = _animator.GetCurrentAnimatorStateInfo(0);
                // length × (1 − normalizedTime), e.g. a 2 s state at 0.25 leaves 1.5 s. Once
                // normalizedTime passes 1, as on a looping state, the result is negative.
                return stateinfo.length - (stateinfo.length * stateinfo.normalizedTime);
            }
        }

        /// <summary>
        /// 다음 애니매이션 예약
        /// </summary>
        public void NextAni(
            string name,
            bool loop,
            float speed = 1.0f,
            bool force = false,
            bool no_blend = false,
            Action aniFinishCallback = null
            )
        {
            // Appended without touching the current clip; entries play in order, after the current
            // non-looping clip finishes.
            _reserved_next_ani_queue.Enqueue(new ReversedNextAniData()
            {
                AniName = name,
                Loop = loop,
                Speed = speed,
                ForceChange = force,
                NoBlend = no_blend,
                AniFinishCallback = aniFinishCallback,
            });
        }

        /// <summary>
        /// 해당 이름의 애니매이션을 실행합니다.
        ///
        /// </summary>
        public void PlayAni(
            string name,
            bool loop,
            bool isCorpse = false,
            float speed = 1.0f,
            bool force = false,
            bool no_blend = false,
            float time = 0.0f,
            Action ani_finished_callback = null
            )
        {
            // 애니메이션 없이 플레이 예약 스킬 결과 연출이 빨라 플레이 가능시 애니메이션 결과가 중요해 보여 애니메이션 플레이 되도록
            if (_animator == null)
            {
                // With no Animator the request is stored and the method returns; PlayReservedAni
                // later plays it with force.
                _reserved_ani_name = name;
                _reserved_ani_loop = loop;
                _reserved_ani_speed = speed;
                _reserved_no_blend = no_blend;
                _reserved_ani_finished_callback = ani_finished_callback;
                _reserved_ani_time = time;
                return;
            }
            // Asking again for the clip already current is ignored unless forced, so repeated
            // calls don't restart it.
            if (_cur_ani_name == name && !force)
            {
                return;
            }
            // A corpse request plays only when forced.
            if (isCorpse && !force)
            {
                return;
            }

            AnimationClip clip = _animator.GetClip(name);
            if (clip != null)
            {
                _cur_ani_name_hash = Animator.StringToHash(name);

                // A non-zero start time forces a hard cut and is clamped to the clip length, so
                // time 3 on a 2 s clip starts at 2 s.
                if (time != 0)
                {
                    // dieVDamage와 같이 기존 애니 속도와 연동되는것의 고정 시속도 설정 등에 ..
                    no_blend = true;
                    if (time > clip.length)
                        time = clip.length;
                }

                // 플레이 전에 애니매이션 연산 활성화
                _animator.enabled = true;

                // A hard cut jumps to the state at `time` seconds. Otherwise the state crossfades
                // in over Config.AnimationBlendTime seconds, starting from its beginning.
                if (no_blend == true)
                    _animator.PlayInFixedTime(_cur_ani_name_hash, 0, time);
                else
                    _animator.CrossFadeInFixedTime(_cur_ani_name_hash, Config.AnimationBlendTime);

                _animator.speed = speed * _global_ani_speed;

                // 트랙 시작 알림
                if (OnChangedTrack != null)
                {
                    // Fired before the _cur_ fields are updated, so a handler that reads
                    // GetCurrentAniName still sees the previous name.
                    OnChangedTrack(name, loop);
                }

                _cur_ani_name = name;
                _cur_ani_loop = loop;
                _cur_ani_speed = speed;
                _cur_ani_no_blend = no_blend;
                // A looping clip never reports finished, so its callback is dropped rather than
                // stored.
                _cur_ani_finished_callback = loop ? null : ani_finished_callback;
            }
            else if (_onPlayAniException != null)
            {
                _onPlayAniException(name);
            }
        }

        public void PlayReservedAni()
        {
            if (string.IsNullOrEmpty(_reserved_ani_name))
                return;

            // force true bypasses the same-name and isCorpse checks. The (int) cast drops the
            // fraction of the time, so 1.7 becomes 1 and 0.4 becomes 0, which keeps the reserved
            // no_blend choice. The reservation stays set afterwards.
            PlayAni(_reserved_ani_name, _reserved_ani_loop, false, _reserved_ani_speed, true, _reserved_no_blend, (int)_reserved_ani_time, _reserved_ani_finished_callback);
        }

        /// <summary>
        /// 기본#정지#애니매이션을 지정해놓았으면 해당 애니매이션으로 전환
        /// 기본#정지#애니매이션을 지정하지 않았다면 drivenby로 제어되는 부모 본에 따라 이동되도록 애니매이션 처리를 비활성화 함
        /// </summary>
        public void StopAni(string next_ani = "", bool loop = false)
        {
            if (_animator == null)
                return;

            _cur_ani_name = string.Empty;

            if (!string.IsNullOrEmpty(next_ani))
            {
                // The name is cleared first, so the next clip plays even when it has the same
                // name as the current one, and its name is kept afterwards.
                PlayAni(next_ani, loop);
            }
            else
            {
                // With no next clip the Animator is disabled, freezing the pose; the next PlayAni
                // enables it again.
                _animator.enabled = false;
            }

            // Runs after the optional PlayAni, so queued entries are dropped in both branches.
            ClearReservedNextAni();
        }

        /// <summary>
        /// 애니매이션 속도를 지정합니다.
        /// </summary>
        public void SetAniSpeed(float speed)
        {
            if (_animator == null)
                return;

            // The speed is not stored in _cur_ani_speed, so a later SetGlobalAniSpeed recomputes
            // from the speed given to PlayAni.
            _animator.speed = speed * _global_ani_speed;
        }

        /// <summary>
        /// 애니매이션 속도를 전역으로 적용합니다.
        /// </summary>
        public void SetGlobalAniSpeed(float speed)
        {
            // With no Animator the global factor is not stored either.
            if (_animator == null)
                return;

            _global_ani_speed = speed;
            // Reapplied to the running clip at once, e.g. clip speed 2 with a new global 0.5 gives
            // 1.
            _animator.speed = _cur_ani_speed * _global_ani_speed;
        }

        /// <summary>
        /// 해당 애니매이션 완료 여부 체크
        /// </summary>
        public bool IsAnimationFinished(string ani_name = "")
        {
            if (ani_name == string.Empty)
                ani_name = _cur_ani_name;

            // With no Animator every check reports finished.
            if (_animator == null)
                return true;
            // A different name counts as finished, because that clip has already been replaced.
            if (_cur_ani_name != ani_name)
                return true;
            if (_cur_ani_loop == true)
                return false;

            // 현재 애니매이션 정보
            AnimatorStateInfo currentstateInfo = _animator.GetCurrentAnimatorStateInfo(0);

            // 다음 애니매이션 정보
            AnimatorStateInfo nextstateInfo = _animator.GetNextAnimatorStateInfo(0);

            // The clip counts as finished only when layer 0 is not in a transition, its current
            // state is this clip, and the clip has reached its end. During a crossfade into the
            // clip the result stays false.
            if (!_animator.IsInTransition(0) &&
                currentstateInfo.IsName(ani_name) &&
                currentstateInfo.normalizedTime >= 1.0f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 현재 애니매이션명 반환
        /// </summary>
        public string GetCurrentAniName()
        {
            return _cur_ani_name;
        }

        /// <summary>
        /// 항상 애니 수행시 매트릭스 연산 처리
        /// </summary>
        public void EnableAlwaysAnimate()
        {
            // The flag and the culling mode are kept together; AlwaysAnimate keeps the Animator
            // evaluating even when it is off screen.
            Always_animate = true;
            if (_animator != null)
            {
                _animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            }
        }

        /// <summary>
        /// 최적화#오류#발생하고#영향을#끼치지#않거나#최적화#이슈가#있어#멀리#있는#애니매이션은#처리하지 않는다#옵션
        /// </summary>
        //2015#06#29#추가
        public void DisableAlwaysAnimate()
        {
            Always_animate = false;
            if (_animator != null)
            {
                // With CullUpdateTransforms the Animator stops writing transforms while its
                // renderers are not visible.
                _animator.cullingMode = AnimatorCullingMode.CullUpdateTransforms;
            }
        }

        public void ClearReservedNextAni()
        {
            // Drops only pending NextAni entries; the current clip and the reservation stay.
            _reserved_next_ani_queue.Clear();
        }

        // 런타임 애니메이션 컨트롤러 교체
        public void ChangeAnimatorController(RuntimeAnimatorController controller)
        {
            if (_animator == null)
                return;

            // StopAni with no name disables the Animator, clears the current name and empties the
            // queue, so any name can play after the swap.
            StopAni();

            // Null means restore. Without a captured original, the current controller stays.
            if (controller == null)
            {
                // 원본이 있으면 원복
                if(_originalController != null)
                {
                    _animator.runtimeAnimatorController = _originalController;
                }
                // Re-enabled because StopAni turned it off; nothing plays until PlayAni is called.
                _animator.enabled = true;
                return;
            }

            _animator.runtimeAnimatorController = controller;
            _animator.enabled = true;
        }
    }
}
