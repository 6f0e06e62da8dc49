/*
 * Base behaviour for map objects the hero can interact with. Each carries an Active, Inactive or
 * Respawning state and shows or hides an effect object and a model object according to its spawn
 * type. Awake checks and then discards the serialized visual and stores the GameObject name.
 * Register reads the gimmick's table row through PParam by gimmickID and derives type, spawn type,
 * radii and the index from that name. update(elapsed_time) drives the timers: Respawning counts
 * down and then calls activate, while deactivate and Respawning hide things through _Disable.
 */
using UnityEngine;

namespace PO
{
    /**
     * 기믹 베이스 클래스
     */
    public abstract class Gimmick : MonoBehaviour
    {
        public enum State
        {
            Active = 0,
            Inactive = 1,
            Respawning = 2,
        }
        public enum SpawnType
        {
            EffectOnly = 0,         // 보이지 않는 오브젝트에 이펙트만 표시
            EffectWithObject = 1,   // 보이는 오브젝트 에 이펙트 표
            Installation = 2,       // 이펙트 위에 다가 실체 표시            
        }

        /// <summary>
        /// Seconds used by Respawning both as the respawn countdown and, for Installation gimmicks,
        /// as the delay before the model is hidden.
        /// </summary>
        [SerializeField]
        int respawnIntervalSec = 10;
        [SerializeField]
        protected string resourceName = string.Empty;
        [SerializeField]
        protected GameObject visual;
        [SerializeField]
        protected PParam3.PParamData_One._ID_Gimmick gimmickID;

        public string GimmickIdName = string.Empty;

        protected bool _activated = true;
        protected Gimmick.State _state;
        protected Vector3 _direction = Vector3.forward;
        protected GimmickType _gimmickType;
        protected GameObject _baseObj = null;
        protected GameObject _baseFx = null;
        protected Gimmick.SpawnType _spawnType;

        protected int _pparamId;
        protected int _gimmickIndex;
        protected float _respawnTimer;
        protected PParam3.PParamData_One.Data_Gimmick _pparam;
        protected float _interactionRadius;     //첫 근처반경
        protected float _interactionStopRadius; //멈춤 반경
        protected string _gimmickName = string.Empty;

        /// <summary>
        /// Counts down only while the state is Inactive, and reaching zero hides _baseObj;
        /// Respawning sets it for Installation gimmicks.
        /// </summary>
        float _reserved_inactive_timer = 0;

        //////////////////////////////////////////////////////////////////////////////////////////////

        void Awake()
        {
            // The visual must be a direct child at zero local position and rotation. Each mismatch
            // only logs, and the visual is destroyed in every case.
            if (visual != null)
            {
                if (visual.transform.parent != transform)
                {
                    Logger.error("Gimmick의 visual이 내것이 아닌거 같다, {0}", gameObject.name);
                }

                if (visual.transform.localPosition != Vector3.zero)
                {
                    Logger.error("Gimmick의 visual 로컬포지션 값은 0,0,0 이어야 한다, {0}", gameObject.name);
                }

                if (visual.transform.localRotation != Quaternion.identity)
                {
                    Logger.error("Gimmick의 visual 로컬로테이션 값은 0,0,0 이어야 한다, {0}", gameObject.name);
                }

                DestroyImmediate(visual);
                visual = null;
            }

            // Captured here because Register parses this name for the index and GimmickManager
            // uses it as the table key.
            _gimmickName = gameObject.name;
        }

        /*!
         * 기믹을 등록한다.
         */
        public virtual void Register()
        {
            // 기본 정보 읽어오기
            _pparam = PParam.Instance.GetData_Gimmick((int) gimmickID);
            // Without a table row the gimmick keeps default type, radii and index, and its spawn
            // type stays EffectOnly (0).
            if (_pparam == null)
            {
                return;
            }

            _gimmickType = (GimmickType)_pparam.GimmickType;
            _spawnType = (Gimmick.SpawnType)_pparam.SpawnType;
            _pparamId = _pparam.ID;
            // Radii are stored scaled by Constants.DIVIDE_VALUE; GimmickManager compares their
            // squares with squared distances.
            _interactionRadius = (float)(_pparam.InteractionRadius * Constants.DIVIDE_VALUE);
            _interactionStopRadius = (float)(_pparam.InteractionStopRadius * Constants.DIVIDE_VALUE);

            // gimmickIndex는 명칭 _# 이런식으로..
            string[] tokens = this.GetGimmickName().Split ('_');
            if (tokens.Length != 0)
            {
                // Example: a name like "@12_Door" splits into "@12" and "Door". The first token
                // contains "@", so "12", taken after the first character, goes to
                // Utility.IntParse, and a result of 0 is logged as an error.
                if (tokens[0].Contains("@"))
                {
                    _gimmickIndex = Utility.IntParse(tokens[0].Substring(1));
                    if (_gimmickIndex == 0)
                    {
                        Logger.error("기믹 Index 가 0이다.");
                    }
                }
            }
        }

        public virtual void update (float elapsed_time)
        {
            // respawning을 체크한다.
            if (_state == State.Respawning)
            {
                // Example: with RespawnInterval 10 and ticks of 0.5 s, the timer reaches 0 on the
                // 20th tick.
                _respawnTimer -= elapsed_time;
                if (_respawnTimer <= 0f)
                {
                    _respawnTimer = 0f;
                    // The state must become Active before activate is called, since activate
                    // returns at once while the state is Respawning.
                    _state = State.Active;
                    activate ();
                }
            }
            else if (_state == Gimmick.State.Inactive)
            {
                if (_reserved_inactive_timer > 0f)
                {
                    _reserved_inactive_timer -= elapsed_time;
                    if (_reserved_inactive_timer <= 0f)
                    {
                        // Runs once per reservation, because the timer is then at or below zero
                        // and the outer check skips it.
                        _baseObj.SetActive (false);
                    }
                }
            }
        }
        
        /*!
         * 기믹을 활성화 시킨다.
         */
        public virtual void activate ()
        {
            // respawning state : wait
            if (_state == State.Respawning)
            {
                // A call during respawning is ignored; the countdown in update activates the
                // gimmick when it ends.
                return;
            }

            _activated = true;
            _state = State.Active;

            // 모델 및 FX 활성화
            if (_spawnType == Gimmick.SpawnType.EffectOnly)
            {
                if (_baseFx != null)
                {
                    _baseFx.SetActive (true);
                }
            }
            else if (_spawnType == Gimmick.SpawnType.EffectWithObject)
            {
                if (_baseFx != null)
                {
                    _baseFx.SetActive(true);
                }

                if (_baseObj != null)
                {
                    _baseObj.SetActive(true);
                }
            }
            else if (_spawnType == Gimmick.SpawnType.Installation)
            {
                // Installation shows only the effect here and keeps the model hidden.
                if (_baseFx != null)
                {
                    _baseFx.SetActive(true);
                }

                if (_baseObj != null)
                {
                    _baseObj.SetActive(false);
                }
            }
        }

        /*!
         * 기믹을 비활성화 한다
         */
        public virtual void deactivate ()
        {
            // _activated is cleared only here; Respawning changes the state, but isActivated keeps
            // reporting true.
            _activated = false;
            _state = State.Inactive;
            _respawnTimer = 0f;
            _Disable ();
        }

        public bool isActivated()
        {
            return _activated;
        }

        public void Respawning ()
        {
            _state = State.Respawning;
            _respawnTimer = RespawnInterval;

            // Installation gimmicks show the model during the respawn wait and reserve a hide
            // after RespawnInterval seconds, counted by update only while the state is Inactive.
            if (_spawnType == SpawnType.Installation && _baseObj != null)
            {
                _baseObj.SetActive (true);
                _reserved_inactive_timer = RespawnInterval;
            }

            _Disable ();
        }

        void _Disable ()
        {
            // For Installation only the effect is hidden here; Respawning, update and activate
            // handle the model.
            if (_spawnType == Gimmick.SpawnType.EffectOnly)
            {
                if (_baseFx != null)
                {
                    _baseFx.SetActive(false);
                }
            }
            else if (_spawnType == Gimmick.SpawnType.EffectWithObject)
            {
                if (_baseFx != null)
                {
                    _baseFx.SetActive(false);
                }

                if (_baseObj != null)
                {
                    _baseObj.SetActive(false);
                }
            }
            else if (_spawnType == Gimmick.SpawnType.Installation)
            {
                if (_baseFx != null)
                {
                    _baseFx.SetActive(false);
                }
            }
            else
            {
                // Reached when the table's SpawnType value falls outside 0 to 2.
                Logger.error("알수 없는 기믹 타입");
            }
        }

        /*!
         * 기믹의 상태를 리턴.
         */
        public State GetState()
        {
            return _state;
        }

        /*!
         * 기믹 타입을 리턴
         */
        public GimmickType GetGimmickType()
        {
            return _gimmickType;
        }

        /*!
         * 기믹 pparam idx 리턴
         */
        public int GetGimmickPParamID()
        {
            return _pparamId;
        }

        /*!
         * 기믹 인덱스 리턴
         */
        public int GetGimmickIdx()
        {
            return _gimmickIndex;
        }

        public bool IsSameGimmick (int gimmickIdx, int gimmickPParamId)
        {
            // Both the table ID and the name-derived index must match.
            return _pparamId == gimmickPParamId && _gimmickIndex == gimmickIdx;
        }

        public bool IsSameGimmick (Gimmick gimmick)
        {
            return _pparamId == gimmick.GetGimmickPParamID() && _gimmickIndex == gimmick.GetGimmickIdx();
        }

        /// <summary>
        /// A byte argument picks this overload over the int one, so callers matching by type must
        /// pass a byte, not an int.
        /// </summary>
        public bool IsSameGimmick(int gimmickIdx, byte gimmickType)
        {
            return _gimmickIndex == gimmickIdx && _gimmickType == (GimmickType) gimmickType;
        }

        public float GetInteractionRadius ()
        {
            return _interactionRadius;
        }

        public float GetInteractionStopRadius ()
        {
            return _interactionStopRadius;
        }

        // getter setter

        public int RespawnInterval
        {
            get { return respawnIntervalSec; }
            set { respawnIntervalSec = value; }
        }

        public PParam3.PParamData_One._ID_Gimmick GimmickID
        {
            get { return gimmickID; }
            set { gimmickID = value; }
        }

        public GameObject Visual
        {
            get { return visual; }
            set { visual = value; }
        }

        public string ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public Transform getTransform()
        {
            return transform;
        }
    
        public Vector3 getPosition()
        {
            return transform.position;
        }

        public Vector3 getPosition2D()
        {
            // Drops the height so distances are measured on the ground plane.
            Vector3 vec = getPosition();
            vec.y = 0f;
            return vec;
        }

        public Vector3 getDirection()
        {
            return _direction;
        }
        
        public string GetGimmickName()
        {
            return _gimmickName;
        }

        public PParam3.PParamData_One.Data_Gimmick GetPPramData ()
        {
            return _pparam;
        }
    }
}
