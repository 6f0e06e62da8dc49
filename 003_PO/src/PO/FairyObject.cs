/*
 * Loads a companion model for a hero in the background, then keeps it floating beside that hero
 * and facing the same way, using a small Idle/Move/Skill state machine. The constructor only
 * prepares the loader. StartModelLoading begins the load, and _loadCompleteCallback sets up the
 * animator, an optional timeline, the mesh renderer, placement and visibility once the asset
 * arrives. After that the owner calls update each frame, which advances animation, timeline, state
 * and rendering in that order and does nothing before loading completes. State changes go through
 * _ChangeState, which builds animation names from GetResourceName, and animation-end callbacks
 * return the object to Idle.
 */
using UnityEngine;
using BaseData = PParam3.PParamData_One;

namespace PO
{
    public class FairyObject
    {
        public string Name
        {
            get { return _strName; }
        }

        public HeroRef Owner 
        {
            get { return _owner; }
        }

        public string OriginResourceName
        {
            get { return _originResourceName; }
        }

        /// <summary>
        /// All three name fields start out equal. Only _resourceName is later shortened by
        /// GetResourceName, while Name and OriginResourceName keep the full string. Loading does
        /// not start here, so callers must call StartModelLoading. The callback is stored and fired
        /// once from the load completion handler.
        /// </summary>
        public FairyObject(HeroRef owner, string resourceName, System.Action callback)
        {
            _strName = resourceName;
            _resourceName = resourceName;
            _originResourceName = resourceName;
            _owner = owner;
            _animatorAgent = new AnimatorAgent();
            _managedFXController = new ManagedFXController();
            
            // For resourceName "abc_01" the asset path becomes "Fairy/abc_01".
            var strPath = string.Concat("Fairy/", resourceName);
            _assetLoader = new AssetLoader(strPath, "Items", true, _loadCompleteCallback);
            _renderMgr = new UnitRender();
            _renderMgr.ChangeLodDistance(20f, 35f);
            _loadCompleteExternCallback = callback;
        }

        public void SetStartFx(bool startFx)
        {
            _startFx = startFx;
        }

        /// <summary>
        /// Starts loading only when the loader exists and is not already loading, so repeated calls
        /// while a load is in flight do nothing.
        /// </summary>
        public void StartModelLoading()
        {
            if (_assetLoader == null)
            {
                return;
            }

            if (_assetLoader.isLoading() == false)
            {
                _assetLoader.StartLoading();
            }
        }

        /// <summary>
        /// Before the model has been assigned, the loader is destroyed. After that, only the model
        /// GameObject is destroyed.
        /// </summary>
        public void Destroy()
        {
            if (_model == null)
            {
                _assetLoader.Destroy();
            }
            else
            {
                Object.Destroy(_model);
            }         
        }

        /// <summary>
        /// Runs when the asset loader finishes. _IsLoaded is set first because _SetAnimation
        /// ignores calls until it is true, and the Idle change further down must be able to play
        /// its animation.
        /// </summary>
        void _loadCompleteCallback()
        {
            _IsLoaded = true;

            _model = _assetLoader.getAsset();

            var animator = _model.GetComponent<Animator>();
            _animatorAgent.Init(animator);

            // The timeline is set up only when the name splits into exactly two parts. For
            // "abc_01" the prefix "abc" is used: the existence check takes it lowercased, while
            // the fetch takes it unchanged. Names such as "abc" or "a_b_c" skip the timeline
            // entirely.
            const int LimitIndex = 2;
            //모델 명 앞글자 _를 나눔
            string[] temp = _strName.Split('_');
            if (temp.Length == LimitIndex)
            {
                var resName = temp[0];
                if(TimeLineContainer.IsExistTimeLineResource(resName.ToLower()))
                {
                    var timeline_data = TimeLineContainer.GetTimeline(resName);
                    if (timeline_data != null)
                    {
                        _timeline = new Timeline.System();
                        _timeline_event_handler	= new TimelineEventHandler_Fairy(this);
                        _timeline.initializeFromTrackData(timeline_data, _timeline_event_handler.callback, animator);
                        // The "Setup" track runs once, right after the timeline is built and
                        // before any state animation is played.
                        _timeline.ExecuteTrack("Setup");
                    }
                }
            }

            // The external callback runs before the renderer is initialised and before the model
            // is moved beside the owner. Clearing it afterwards prevents a second call.
            if (_loadCompleteExternCallback != null)
            {
                _loadCompleteExternCallback();
                //콜백은 한번만 호출
                _loadCompleteExternCallback = null;
            }

            _renderMgr.InitManager();
            _renderMgr.InitMeshData(_model, null, true, null);

            if (Ref.check(_owner))
            {
                // Heroes with a negative UnitIdx are treated as NPCs. Distance-based LOD is turned
                // off for them, and also when there is no valid owner.
                var isNpc = _owner.get().UnitIdx < 0;
                _renderMgr.EnableDistanceLod(isNpc == false);

                // The model snaps straight to the target spot and rotation, so the first Idle
                // update finds it already in place instead of starting a Move.
                GetModel().transform.position = _CalcDestPostion();
                GetModel().transform.rotation = _owner.get().getRootTransform().rotation;
            }
            else
            {
                _renderMgr.EnableDistanceLod(false);
            }

            _ChangeState(StateType.Idle);

            if (Ref.check(_owner))
            {
                SetEnableRenderer(_owner.get().IsShow());
            }
            else
            {
                SetEnableRenderer(true);
            }

            // The appear effect plays only when SetStartFx(true) was called before loading
            // finished.
            if(_startFx && _model != null && _owner != null)
            {
                FXHelper.startFX("FX_Event_Guardian_Fairy_Appear", _model.transform.position, _owner.asUnit());
            }
        }
        
        /// <summary>
        /// Computes the target point beside the owner. The per-class left offset is rotated by the
        /// owner's root rotation, added to its root position, and then raised by the height offset
        /// for the class and ride mode. With identity rotation, left offset 1 and height 2, an
        /// owner at (0,0,0) gives (-1,2,0). Hero IDs outside the four listed cases keep both
        /// offsets at zero, so the target is the owner's root position. Without a valid owner it
        /// returns the origin.
        /// </summary>
        Vector3 _CalcDestPostion()
        {
            if(!Ref.check(_owner))
            {
                return Vector3.zero;
            }

            float fHeightOffset = 0;
            float fLeftOffset = 0;
            switch (_owner.get().HeroID)
            {
                case BaseData._ID_Hero.H_Warrior:
                    if (_owner.get().GetRideMode() == UnitState.RideMode.On)
                    {
                        fHeightOffset = Config.FairyHeightOffset_Ride_Warrior;
                    }
                    else
                    {
                        fHeightOffset = Config.FairyHeightOffset_Normal_Warrior;
                    }
                    fLeftOffset = Config.FairyLeftOffset_Warrior;
                    break;
                case BaseData._ID_Hero.H_Assassin:
                    if (_owner.get().GetRideMode() == UnitState.RideMode.On)
                    {
                        fHeightOffset = Config.FairyHeightOffset_Ride_Assassin;
                    }
                    else
                    {
                        fHeightOffset = Config.FairyHeightOffset_Normal_Assassin;
                    }
                    fLeftOffset = Config.FairyLeftOffset_Assassin;
                    break;
                case BaseData._ID_Hero.H_Mage:
                    if (_owner.get().GetRideMode() == UnitState.RideMode.On)
                    {
                        fHeightOffset = Config.FairyHeightOffset_Ride_Mage;
                    }
                    else
                    {
                        fHeightOffset = Config.FairyHeightOffset_Normal_Mage;
                    }
                    fLeftOffset = Config.FairyLeftOffset_Mage;
                    break;
                case BaseData._ID_Hero.H_Gunslinger:
                    if (_owner.get().GetRideMode() == UnitState.RideMode.On)
                    {
                        fHeightOffset = Config.FairyHeightOffset_Ride_Gunslinger;
                    }
                    else
                    {
                        fHeightOffset = Config.FairyHeightOffset_Normal_Gunslinger;
                    }
                    fLeftOffset = Config.FairyLeftOffset_Gunslinger;
                    break;
            }

            Vector3 destPosition = new Vector3();
            Vector3 offsetPosition = _owner.get().getRootTransform().rotation * (Vector3.left * fLeftOffset);
            destPosition = _owner.get().getRootTransform().position + offsetPosition;
            destPosition.y += fHeightOffset;

            return destPosition;
        }

        public void SetLocalRotation(Quaternion rotation)
        {
            if (_model != null)
            {
                _model.gameObject.transform.localRotation = rotation;
            }
        }

        public GameObject GetModel()
        {
            return _model;
        }


        /// <summary>
        /// Cuts the stored name at its first underscore and keeps the cut result, so "abc_01"
        /// becomes "abc" on the first call and every call returns "abc_". A name without an
        /// underscore just gets "_" appended. The result is the prefix of every animation name, for
        /// example "abc_N_IDLE".
        /// </summary>
        public string GetResourceName()
        {
            if (_resourceName.Contains("_"))
            {
                var lastUnderBarIndex = _resourceName.IndexOf('_');
                _resourceName = _resourceName.Substring(0, lastUnderBarIndex);
                return _resourceName + "_";
            }
            else
            {
                return _resourceName + "_";
            }
        }

        /// <summary>
        /// Entering Idle resets the special idle timer so the charming check starts counting again.
        /// Skill plays aniName once and returns to Idle through _SkillAniEnd, while Idle and Move
        /// loop.
        /// </summary>
        void _ChangeState(StateType stateType, string aniName = "")
        {
            _currentStateType = stateType;
            switch (_currentStateType)
            {
                case StateType.Idle:
                    {
                        _special_ani_timer = 0;
                        _SetAnimation(GetResourceName() + "N_IDLE", true);
                    }
                    break;
                case StateType.Move:
                    {
                        _SetAnimation(GetResourceName() + "N_RUN_loop", true);
                    }   
                    break;
                case StateType.Skill:
                    {
                        _SetAnimation(GetResourceName() + aniName, false, _SkillAniEnd);
                    }
                    break;
            }
        }

        /// <summary>
        /// Calls made before loading finishes are dropped, not queued. The timeline is told about
        /// every animation change so its tracks follow the clip being played.
        /// </summary>
        void _SetAnimation(string aniName, bool isLoop, System.Action ani_finished_callback = null)
        {
            if (!_IsLoaded)
            {
                return;
            }

            _animatorAgent.PlayAni(aniName, isLoop, false, 1.0f, false, false, 0, ani_finished_callback);
            if (_timeline != null)
            {
                _timeline.changedTrack(aniName, false);
            }                
        }

        /// <summary>
        /// Reached when the charming clip ends. It restarts the looping idle clip only if nothing
        /// moved the state away from Idle while the clip played.
        /// </summary>
        void _CarmingAniEnd()
        {
            if(_currentStateType != StateType.Idle)
            {
                return;
            }

            _ChangeState(StateType.Idle);
        }

        void _SkillAniEnd()
        {
            _ChangeState(StateType.Idle);
        }

        public void StartSkill(BaseData.Data_Skill skillData)
        {
            _ChangeState(StateType.Skill, skillData.AniName_1);
        }

        /// <summary>
        /// Visibility is always stored in the render manager, but ShowMesh is applied only once a
        /// model exists. The load callback calls this again after loading so the owner's current
        /// visibility takes effect.
        /// </summary>
        public void SetEnableRenderer(bool bEnable, bool immediately = false)
        {
            _renderMgr.SetVisible(bEnable);

            if (_model != null)
            {
                _renderMgr.ShowMesh(bEnable, immediately);
            }
        }

        /// <summary>
        /// Idle recomputes the target every tick and switches to Move as soon as the model is not
        /// there. Otherwise it accumulates time and, every SpecialIdleCheckTime seconds, rolls
        /// against SpecialIdlePercent to play the charming clip. Skill has no per-tick work and
        /// waits for its clip to end.
        /// </summary>
        void _UpdateState(float elapsed_time)
        {
            if (GetModel() == null)
            {
                return;
            }

            switch (_currentStateType)
            {
                case StateType.Idle:
                    {
                        if(!Ref.check(_owner))
                        {
                            break;
                        }

                        _destPosition = _CalcDestPostion();
                        GetModel().transform.rotation = _owner.get().getRootTransform().rotation;
                        if (GetModel().transform.position != _destPosition)
                        {
                            _ChangeState(StateType.Move);
                        }
                        else
                        {
                            _special_ani_timer += elapsed_time;

                            if (_special_ani_timer >= Config.SpecialIdleCheckTime)
                            {
                                // 설정된 확률에 따라 애교 애니메이션 재생
                                if (Config.SpecialIdlePercent > Random.Range(0.0f, 100.0f))  
                                {
                                    _SetAnimation(GetResourceName() + "N_Charming", false, _CarmingAniEnd);
                                }
                                // The timer is reset after each check whether or not the roll
                                // succeeds, so the roll happens once per interval.
                                _special_ani_timer = 0;
                            }
                        }                        
                    }
                    break;
                case StateType.Move:
                    {
                        //목표지점에 도착
                        if (_destPosition == GetModel().transform.position)
                        {
                            _ChangeState(StateType.Idle);
                        }
                        else
                        {
                            Vector3 distance = _destPosition - GetModel().transform.position;
                            // The step is speed multiplied by the remaining distance when that
                            // exceeds 1, otherwise by 1, and is never larger than the distance
                            // left. This lets the model land exactly on the target, so the
                            // equality check above ends the move. With speed 5, a 0.02 s frame and
                            // 4 units to go, it moves 0.4; with 0.05 units left, the 0.1 step is
                            // clamped to 0.05.
                            float moveDistance = Mathf.Min(distance.magnitude, (distance.magnitude > 1f ? distance.magnitude : 1f) * _speed * Time.deltaTime);
                            distance.Normalize();
                            GetModel().transform.position = GetModel().transform.position + distance * moveDistance;

                            Vector3 direction = distance;
                            direction.y = 0;
                            direction.Normalize();

                            // The rotation follows the owner only while it holds a valid hero.
                            if (Ref.check(_owner))
                            {
                                GetModel().transform.rotation = _owner.get().getRootTransform().rotation;
                            }

                            // The target is refreshed after each step, so a moving owner keeps
                            // pulling the companion along.
                            _destPosition = _CalcDestPostion();
                        }
                    }
                    break;                
            }
        }

        /// <summary>
        /// Per-frame entry point; nothing runs until the asset has loaded.
        /// </summary>
        public void update(float elapsed_time)
        {
            if(_IsLoaded == false)
            {
                return;
            }

            if (_animatorAgent != null)
            {
                _animatorAgent.Update(elapsed_time);
            }

            if (_timeline != null)
            {
                _timeline.update();
            }            

            _UpdateState(elapsed_time);

            if(_renderMgr != null)
            {
                _renderMgr.Update(elapsed_time);
            }
            
        }

        public ManagedFXController GetManagedFXController()
        {
            return _managedFXController;
        }

        #region ParamData
        string _strName = string.Empty; //테이블명과 같은 이름
        #endregion ParamData

        GameObject _model;
        /// <summary>
        /// Shortened in place by GetResourceName on first use.
        /// </summary>
        string _resourceName = string.Empty;
        string _originResourceName = string.Empty;
        AssetLoader _assetLoader;
        bool _IsLoaded;
        System.Action _loadCompleteExternCallback;
        HeroRef _owner;
        Timeline.System	_timeline;
        TimelineEventHandler _timeline_event_handler;
        AnimatorAgent _animatorAgent;

        enum StateType
        {
            Idle,
            Move,
            Skill,
        }
        StateType _currentStateType;

        Vector3 _destPosition;
        /// <summary>
        /// Base movement rate for the Move step in _UpdateState.
        /// </summary>
        float _speed = 5.0f;
        /// <summary>
        /// Seconds spent in Idle since the last charming roll; reset on entering Idle and after
        /// each roll.
        /// </summary>
        float _special_ani_timer;
        MeshRender _renderMgr;

        bool _startFx;
        ManagedFXController _managedFXController;
    }
}
