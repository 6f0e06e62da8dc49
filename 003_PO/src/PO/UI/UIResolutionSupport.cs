/*
 * Adapts a UI transform to the device screen by choosing, from a serialized table of
 * ResolutionInfo entries, the one whose width/height ratio is closest to the screen's, then
 * applying its offsets and scale multiplier. Init captures the transform's starting position and
 * scale once, picks the entry and shifts any TweenPosition. ModifyTranform then places the object
 * in one of three ways: it scales a full-screen image on wide screens, pins the object to the left
 * or right edge, or stretches its x position by the screen aspect relative to 16:9. The first
 * OnEnable runs Init and one layout pass. In forced notch mode with a notch side set, the
 * component also listens for orientation changes and shifts x by a capped notch height. Static
 * helpers run Init and/or layout on a given object or its children, and context-menu methods fill
 * the table with presets.
 */
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 모든 해상도 지원되는 uiroot 스크립트
    /// 
    /// - 게임 구동되었을때 디바이스 해상도에 맞춰서 모든 UI가 알맞는 로칼 포지션 Offset
    /// - 알맞는 localScale로 알아서 변경됨.
    /// - 알맞는 Notch설정 offset이 자동 계산됨.
    /// </summary>
    public class UIResolutionSupport : MonoBehaviour, ITimeIntervalCallee
    {
        [SerializeField] public bool is_debug = false;
        [SerializeField] public bool is_update_in_edit = false;

        /// <summary>
        /// Identifier that UpdatePropertyEditorMode requires on its source component;
        /// CustomHash_UDID fills it with a new GUID string.
        /// </summary>
        [SerializeField] public string _udid = string.Empty;
        /// <summary>
        /// Name of the selected entry, written by _FindValidResolutionInfoIndex for display in the
        /// inspector.
        /// </summary>
        [ShowOnly]
        [SerializeField] private string _cur_resolution_name = string.Empty;

        //-----------------------------------------
        [Header("화면이 와이드에서만 full 이미지가 됩니다.")]
        [SerializeField] public bool _is_full_image = false;
        /// <summary>
        /// Edge pinning flags: a left flag wins over a right flag, and Init clears the wide-only
        /// variants on screens narrower than 16:9.
        /// </summary>
        [SerializeField] public bool _is_end_left = false;
        [SerializeField] public bool _is_end_left_wide_only = false;
        [SerializeField] public bool _is_end_right = false;
        [SerializeField] public bool _is_end_right_wide_only = false;
        /// <summary>
        /// These notch flags only take effect when _IsNotchStyle is true, which depends solely on
        /// _is_force_notch.
        /// </summary>
        [SerializeField] public bool _is_notch_left = false;
        [SerializeField] public bool _is_notch_right = false;

        [HideInInspector]
        [SerializeField] public bool _is_force_notch = false;

        /// <summary>
        /// Index into _resolution_infos of the selected entry; Init overwrites it with the
        /// nearest-aspect match.
        /// </summary>
        [SerializeField] public int _cur_resolution_index = 0;
        [SerializeField] public ResolutionInfo[] _resolution_infos;
        //-------------------------------------------------------------------------

        const int NODE_COUNT = 9;
        const float WORKING_ASPECT = 16f / 9f;

        /// <summary>
        /// Reference layout size: the 720-unit height is kept fixed and the width grows or shrinks
        /// with the screen aspect in _GetXOffset.
        /// </summary>
        const int BASIC_SCREEN_WIDTH = 1280;
        const int BASIC_SCREEN_HEIGHT = 720;
        const float BASIC_SCREEN_RATIO = 16f / 9f;

        Transform _transform;
        ResolutionInfo _cur_resolution_info;

        /// <summary>
        /// Position and scale the transform had when Init first ran; every layout pass starts from
        /// these, so repeated passes don't accumulate.
        /// </summary>
        Vector3 _init_local_pos = Vector3.zero;
        Vector3 _init_local_scale = Vector3.one;

        float _cur_aspect;

        /// <summary>
        /// Which notch side ModifyTranform applies: true after LandscapeLeft, false after
        /// LandscapeRight.
        /// </summary>
        bool _is_notch_left_applied = true;

        TweenPosition _tweenPosition;
        float _applied_tween_offset_x = 0f;

        bool _is_initialized = false;

        DeviceOrientation _prv_device_orientation = DeviceOrientation.Unknown;

        /// <summary>
        /// Set after the first layout pass in OnEnable so later enables skip it; the static helpers
        /// lay out regardless of it.
        /// </summary>
        private bool _calc = false;

        [System.Serializable]
        public class ResolutionInfo
        {
            [SerializeField] public string _name = string.Empty;
            [SerializeField] public float _width = 16;
            [SerializeField] public float _height = 9;
            [SerializeField] public float _local_offset_x = 0f;
            [SerializeField] public float _local_offset_y = 0f;
            [Range(0.1f, 1.5f)]
            [SerializeField] public float _local_scale_mul = 1f;
            [SerializeField] public float _tween_offset_x = 0f;

            /// <summary>
            /// Ratio matched against the screen aspect, e.g. 18 by 9 gives 2.0.
            /// </summary>
            public float GetAspect()
            {
                return _width / _height;
            }

            /// <summary>
            /// Copies all seven fields by value into this entry, so callers can build fresh entries
            /// instead of sharing references.
            /// </summary>
            public void Copy(ResolutionInfo resolutionInfo)
            {
                _name = resolutionInfo._name;
                _width = resolutionInfo._width;
                _height = resolutionInfo._height;
                _local_offset_x = resolutionInfo._local_offset_x;
                _local_offset_y = resolutionInfo._local_offset_y;
                _local_scale_mul = resolutionInfo._local_scale_mul;
                _tween_offset_x = resolutionInfo._tween_offset_x;
            }
        }

        void Awake()
        {

        }

        void OnEnable()
        {
            // Init runs only on the first enable, and the layout pass is guarded by _calc, so
            // re-enabling the object does not re-read the screen.
            if (!_is_initialized)
            {
                _is_initialized = true;

                Init();
            }

            if (_calc)
            {
                return;
            }

            _Calc();
        }

        void OnDestroy()
        {
            // Unregisters from the orientation checker if that checker still exists.
            if (HideSingletonMB<TimeIntervalEventCheck>.Instance != null)
            {
                HideSingletonMB<TimeIntervalEventCheck>.Instance.Remove(this);
            }
        }

        // Use this for initialization
        void Start()
        {
            // Orientation tracking is only set up in forced notch mode with a notch side set; the
            // immediate call applies the current orientation without waiting for the first
            // callback.
            if (_IsNotchStyle())
            {
                if (_is_notch_left || _is_notch_right)
                {
                    HideSingletonMB<TimeIntervalEventCheck>.Instance.Add(TimeIntervalType.Orientation, this);
                    OnTimeIntervalChanged();
                }
            }
        }

        //-------------------------------------------------------
        //plublic
        //-------------------------------------------------------
        public void Init()
        {
            //edit에서 다시 Init()호출되는 것을 막기 위해.
            is_update_in_edit = false;

            // The starting position and scale are captured only once, so later Init calls from the
            // static helpers don't take an already adjusted transform as the original.
            if (_transform == null)
            {
                _transform = transform;
                _init_local_pos = _transform.localPosition;
                _init_local_scale = _transform.localScale;
            }
            _tweenPosition = this.GetComponent<TweenPosition>();

            _SetResolutionInfo();

            //tween offset
            if (_tweenPosition != null)
            {
                // Only the change from the previously applied shift is added, so calling Init again
                // does not shift the tween twice.
                _tweenPosition.from.x += _cur_resolution_info._tween_offset_x - _applied_tween_offset_x;
                _tweenPosition.to.x += _cur_resolution_info._tween_offset_x - _applied_tween_offset_x;
                _applied_tween_offset_x = _cur_resolution_info._tween_offset_x;
            }

            // On narrow screens the wide-only pinning is switched off on this instance; nothing in
            // this class sets those flags back to true.
            if (IsNarrowScreen())
            {
                if (_is_end_left_wide_only) _is_end_left_wide_only = false;
                if (_is_end_right_wide_only) _is_end_right_wide_only = false;
            }
        }

        private void _SetResolutionInfo()
        {
            float width = Screen.width;
            float height = Screen.height;

            _cur_aspect = width / height;

            _FindValidResolutionInfoIndex();
        }

        void ModifyTranform()
        {
            // Default scale is the captured starting scale times the entry's multiplier, e.g. 1 ×
            // 0.75 for the 4:3 entry after SetDefaultLocalScale.
            ModifyTranform(_init_local_scale * _cur_resolution_info._local_scale_mul);
        }

        void ModifyTranform(Vector3 local_scale)
        {
            float local_pos_x = _init_local_pos.x;
            // The notch shift is capped at 50 units, e.g. a configured height of 80 gives 50.
            float notch_height = Mathf.Min(Config.IPhoneX_Notch_Height, 50);
            if (_IsNotchStyle())
            {
                // Only one side is shifted per pass: with notch-left set, x moves right by the
                // notch height on LandscapeLeft; with notch-right set, x moves left on
                // LandscapeRight.
                if (_is_notch_left_applied)
                {
                    if (_is_notch_left)
                    {
                        //notch left
                        local_pos_x += notch_height;
                    }
                }
                else
                {
                    if (_is_notch_right)
                    {
                        //notch right
                        local_pos_x -= notch_height;
                    }
                }
            }

            // Full-image mode changes only the scale, and only when the screen is wider than 16:9;
            // the notch-adjusted x and the local_scale argument play no part here.
            if (_is_full_image)
            {
                int width = Screen.width;
                int height = Screen.height;

                // Example: a 2340×1080 screen has aspect 2.1667, giving 2.1667 / 1.7778 = 1.21875
                // and a scale factor of 1.21875 × 1.01 ≈ 1.231.
                float aspect = (width / (float)height) / WORKING_ASPECT;

                if (aspect > 1)
                {
                    _transform.localScale = _init_local_scale * aspect * 1.01f;
                }
            }
            else
            {
                //-----------------------------------------
                //end left
                if ((_is_end_left) || (_is_end_left_wide_only))
                {
                    // Edge pinning moves only x, by _GetXOffset; y and scale stay as they are.
                    _transform.SetLocalPositionX(local_pos_x - _GetXOffset());
                }

                //-----------------------------------------
                //end right
                else if ((_is_end_right) || (_is_end_right_wide_only))
                {
                    _transform.SetLocalPositionX(local_pos_x + _GetXOffset());
                }

                //-----------------------------------------
                //default
                else
                {
                    // 현재 aspect(영향 : x)
                    // 관리되는 aspect(workingAspect) 영향 : x
                    // 사용자 지정 localoffset(_cur_resolution_info._local_offset_x)
                    // 관리되는 aspect에서의 위치(init_localpos)
                    _transform.SetLocalPositionX((local_pos_x) * _cur_aspect / WORKING_ASPECT + _cur_resolution_info._local_offset_x);

                    // The x set just above scales the captured x by the screen aspect over 16:9
                    // and adds the entry's x offset, e.g. x 100 on a 2340×1080 screen becomes
                    // 121.875 plus that offset; y only gets the entry's y offset.
                    _transform.SetLocalPositionY(_init_local_pos.y + _cur_resolution_info._local_offset_y);

                    // The scale comes from the caller: the entry's multiplier in the default path,
                    // or the forced scale passed to SetResolutionModify.
                    _transform.localScale = local_scale;
                }
            }
        }

        /// <summary>
        /// Notch handling depends only on the inspector-hidden _is_force_notch flag.
        /// </summary>
        private bool _IsNotchStyle()
        {
            if (_is_force_notch)
            {
                return true;
            }

            return false;
        }

        public static bool IsNarrowScreen()
        {
            float width = Screen.width;
            float height = Screen.height;
            float cur_aspect = (width / (float)height);

            // The test is strictly below 16:9, so an exact 16:9 screen counts as wide; 1024×768
            // (1.333) is narrow.
            if (cur_aspect < WORKING_ASPECT)
            {
                return true;
            }

            return false;
        }

        // centralized
        private float _GetXOffset()
        {
            float width = Screen.width;
            float height = Screen.height;
            // Half the difference between the screen width scaled to a 720-unit height and 1280.
            // Example: 2340×1080 gives 720 × 2.1667 = 1560 and (1560 − 1280) / 2 = 140; 1024×768
            // gives 960 and −160, so end-left moves right there.
            float current_width = BASIC_SCREEN_HEIGHT * width / height;

            return (current_width - BASIC_SCREEN_WIDTH) * 0.5f;
        }

        private void _Calc()
        {
            // Runs once, from the first OnEnable, right after Init has set _cur_resolution_index.
            _cur_resolution_info = _resolution_infos[_cur_resolution_index];

            ModifyTranform();

            _calc = true;
        }

        public void _FindValidResolutionInfoIndex()
        {
            // Picks the entry with the smallest absolute aspect gap; ties keep the earlier index
            // because the test is strict. Example with the preset table: 2340×1080 (2.1667)
            // matches 19.5:9 exactly, index 7. The table must hold at least one entry, otherwise
            // result stays −1 and the lookup below is out of range.
            int result = -1;
            float nearest_gap = float.MaxValue;
            float test_aspect = 0.0f;
            float gap = 0.0f;
            for (int i = 0; i < _resolution_infos.Length; i++)
            {
                test_aspect = _resolution_infos[i].GetAspect();
                gap = Mathf.Abs(_cur_aspect - test_aspect);

                if (gap < nearest_gap)
                {
                    nearest_gap = gap;
                    result = i;
                }
            }

            //========================================================
            _cur_resolution_index = result;

            _cur_resolution_info = _resolution_infos[result];

            _cur_resolution_name = _cur_resolution_info._name;
        }

        /// <summary>
        /// overiding global resolution infos
        /// </summary>
        public void PresetResolutionInfo()
        {
            // Replaces the whole table with nine fixed entries; the context-menu setters below
            // address entries by these indices, so their order matters. Names are width:height to
            // one decimal plus a label, e.g. 16.7333 shows as 16.7.
            _resolution_infos = new ResolutionInfo[NODE_COUNT];
            for (int i = 0; i < _resolution_infos.Length; i++)
            {
                ResolutionInfo resolutionInfo = new ResolutionInfo();

                if (i == 0)
                {
                    resolutionInfo._width = 4f;
                    resolutionInfo._height = 3f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 태블릿", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 1)
                {
                    resolutionInfo._width = 3f;
                    resolutionInfo._height = 2f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 태블릿", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 2)
                {
                    resolutionInfo._width = 16f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 디폴트", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 3)
                {
                    resolutionInfo._width = 18f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - G6, 갤럭시S8", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 4)
                {
                    resolutionInfo._width = 18.5f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 갤럭시 노트8 풀화면", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 5)
                {
                    resolutionInfo._width = 16.7333f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 갤럭시 노트8", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 6)
                {
                    resolutionInfo._width = 15.039f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 갤럭시 노트4 엣지", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 7)
                {
                    resolutionInfo._width = 19.5f;
                    resolutionInfo._height = 9f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 아이폰X", resolutionInfo._width, resolutionInfo._height);
                }
                else if (i == 8)
                {
                    resolutionInfo._width = 16f;
                    resolutionInfo._height = 10f;
                    resolutionInfo._name = string.Format("{0:F1}:{1:F1} - 태블릿", resolutionInfo._width, resolutionInfo._height);
                }

                // Each preset keeps zero offsets and a multiplier of 1 until a context-menu setter
                // changes them.
                resolutionInfo._local_scale_mul = 1f;

                _resolution_infos[i] = resolutionInfo;
            }
        }

        public float GetLocalOffsetX(string resolution_name)
        {
            // Returns the _local_offset_x of the entry whose name matches, or 0 when the search
            // yields null.
            ResolutionInfo resolutionInfo = _resolution_infos.Find(t => t._name == resolution_name);
            if (resolutionInfo != null)
            {
                return resolutionInfo._local_offset_x;
            }

            return 0f;
        }

        void ForceLocalPosition(Vector3 local_pos)
        {
            _transform.localPosition = local_pos;
        }

        public void AddExceptionResolution(string resolution_name, int width, int height, float local_offset_x, float local_offset_y, float local_scale_mul)
        {
            // Grows the table by one: existing entries are copied into new objects, then the new
            // entry is appended with a zero tween offset. The current selection is not recomputed
            // until Init runs again.
            int resolution_cnt = _resolution_infos.Length;

            System.Collections.Generic.List<ResolutionInfo> temp_list = new System.Collections.Generic.List<ResolutionInfo>(_resolution_infos);

            _resolution_infos = new ResolutionInfo[resolution_cnt + 1];

            for (int i = 0; i < resolution_cnt; i++)
            {
                _resolution_infos[i] = new ResolutionInfo();
                _resolution_infos[i].Copy(temp_list[i]);
            }

            //마지막엔 현재 해상도를 첨부
            _resolution_infos[resolution_cnt] = new ResolutionInfo();
            _resolution_infos[resolution_cnt]._name = resolution_name;
            _resolution_infos[resolution_cnt]._width = width;
            _resolution_infos[resolution_cnt]._height = height;
            _resolution_infos[resolution_cnt]._local_offset_x = local_offset_x;
            _resolution_infos[resolution_cnt]._local_offset_y = local_offset_y;
            _resolution_infos[resolution_cnt]._local_scale_mul = local_scale_mul;
        }

        /// <summary>
        /// 프리팹내에 data 설정이 빈 것인지 체크
        /// </summary>
        public bool IsEmpty()
        {
            // Null and zero-length tables both count as empty.
            if (_resolution_infos == null || _resolution_infos.Length == 0)
            {
                return true;
            }

            return false;
        }

        [ContextMenu("스케일 값을 4:3 => 0.75, 3:2 => 0.85, 엣지 => 0.94")]
        private void SetDefaultLocalScale()
        {
            // Indices assume the preset layout: 0 is 4:3, 1 is 3:2, 6 is the 15.039:9 entry; 0.75
            // equals (4/3) / (16/9).
            _resolution_infos[0]._local_scale_mul = 0.75f;
            _resolution_infos[1]._local_scale_mul = 0.85f;
            _resolution_infos[6]._local_scale_mul = 0.94f;
        }

        [ContextMenu("와이드 스케일 값 세팅")]
        private void SetLocalScale_18_9()
        {
            // These multipliers equal each preset width over 16 at height 9: 18/16 = 1.125,
            // 18.5/16 = 1.15625, 16.7333/16 ≈ 1.0458.
            _resolution_infos[2]._local_scale_mul = 1f;
            _resolution_infos[3]._local_scale_mul = 1.125f;
            _resolution_infos[4]._local_scale_mul = 1.15625f;
            _resolution_infos[5]._local_scale_mul = 1.0458750005f;
        }

        [ContextMenu("18 : 9 이상 와이드 오프셋 값 우측으로 세팅")]
        private void SetLocalScale_WideOffset_RightSide()
        {
            // Layout offset and tween offset get the same values, so tweened and static positions
            // move together on entries 3 to 5.
            _resolution_infos[3]._local_offset_x = 80;
            _resolution_infos[4]._local_offset_x = 100;
            _resolution_infos[5]._local_offset_x = 28;

            _resolution_infos[3]._tween_offset_x = 80;
            _resolution_infos[4]._tween_offset_x = 100;
            _resolution_infos[5]._tween_offset_x = 28;
        }

        [ContextMenu("18 : 9 이상 와이드 오프셋 값 좌측으로 세팅")]
        private void SetLocalScale_WideOffset_LeftSide()
        {
            _resolution_infos[3]._local_offset_x = -80;
            _resolution_infos[4]._local_offset_x = -100;
            _resolution_infos[5]._local_offset_x = -28;

            _resolution_infos[3]._tween_offset_x = -80;
            _resolution_infos[4]._tween_offset_x = -100;
            _resolution_infos[5]._tween_offset_x = -28;
        }

        public static void SetResolutionModify(GameObject go)
        {
            // Re-reads the screen and reselects the entry through Init, then lays out with the
            // entry's scale; objects without the component are skipped.
            UIResolutionSupport uIResolutionSupport = go.GetComponent<UIResolutionSupport>();
            if (uIResolutionSupport != null)
            {
                uIResolutionSupport.Init();
                uIResolutionSupport.ModifyTranform();
            }
        }

        public static void SetResolutionModify(GameObject go, float force_local_scale)
        {
            // Uniform forced scale, e.g. 0.9 becomes (0.9, 0.9, 0.9), used in place of the entry
            // multiplier.
            SetResolutionModify(go, new Vector3(force_local_scale, force_local_scale, force_local_scale));
        }

        public static void SetResolutionModify(GameObject go, Vector3 force_local_scale)
        {
            UIResolutionSupport uIResolutionSupport = go.GetComponent<UIResolutionSupport>();
            if (uIResolutionSupport != null)
            {
                uIResolutionSupport.Init();
                uIResolutionSupport.ModifyTranform(force_local_scale);
            }
        }

        public static void SetResolutionOffset(GameObject go)
        {
            // Lays out again with the already selected entry and the last measured aspect, without
            // re-reading the screen.
            UIResolutionSupport uIResolutionSupport = go.GetComponent<UIResolutionSupport>();
            if (uIResolutionSupport != null)
            {
                uIResolutionSupport.ModifyTranform();
            }
        }

        public static void SetAllResolutionModify(GameObject go)
        {
            // Covers this object and its descendants; GetComponentsInChildren without arguments
            // skips inactive ones.
            UIResolutionSupport[] uIResolutionSupports = go.GetComponentsInChildren<UIResolutionSupport>();
            foreach (var item in uIResolutionSupports)
            {
                item.Init();
                item.ModifyTranform();
            }
        }

        public static void SetAllResolutionOffset(GameObject go)
        {
            UIResolutionSupport[] uIResolutionSupports = go.GetComponentsInChildren<UIResolutionSupport>();
            foreach (var item in uIResolutionSupports)
            {
                item.ModifyTranform();
            }
        }

        /// <summary>
        /// Sets the position directly, bypassing the resolution math; the next ModifyTranform pass
        /// overwrites it from the captured start position.
        /// </summary>
        public static void ForceLocalPosition(GameObject go, Vector3 local_pos)
        {
            UIResolutionSupport uIResolutionSupport = go.GetComponent<UIResolutionSupport>();
            uIResolutionSupport.ForceLocalPosition(local_pos);
        }

        //--------------------------------------------------------------
        //TimeIntervalCallee
        //--------------------------------------------------------------
        public int GetID()
        {
            // Returns the Unity instance ID, unique per live object.
            return GetInstanceID();
        }

        public void OnTimeIntervalChanged()
        {
            if (!_is_notch_left && !_is_notch_right)
            {
                return;
            }


            DeviceOrientation orientation = Input.deviceOrientation;

            // FaceUp and Unknown give no landscape reading, so the side comes from the checker's
            // LandscapeOrientation instead; portrait and other readings are ignored below.
            if (orientation == DeviceOrientation.FaceUp || orientation == DeviceOrientation.Unknown)
            {
                OnOrientation_Exception();
                return;
            }

            if (orientation != DeviceOrientation.LandscapeLeft && orientation != DeviceOrientation.LandscapeRight) return;

            if (orientation == DeviceOrientation.LandscapeLeft)
            {
                _is_notch_left_applied = true;
            }
            else if (orientation == DeviceOrientation.LandscapeRight)
            {
                _is_notch_left_applied = false;
            }

            // Layout is redone only when the landscape side changes, so repeated callbacks with
            // the same reading do nothing.
            if (_prv_device_orientation != orientation)
            {
                _prv_device_orientation = orientation;

                ModifyTranform();
            }
        }

        void OnOrientation_Exception()
        {

            // Whenever the checker exists, this path redoes the layout and leaves
            // _prv_device_orientation untouched.
            if (HideSingletonMB<TimeIntervalEventCheck>.Instance == null) return;

            if (HideSingletonMB<TimeIntervalEventCheck>.Instance.LandscapeOrientation == DeviceOrientation.LandscapeLeft)
            {
                _is_notch_left_applied = true;
            }
            else if (HideSingletonMB<TimeIntervalEventCheck>.Instance.LandscapeOrientation == DeviceOrientation.LandscapeRight)
            {
                _is_notch_left_applied = false;
            }

            ModifyTranform();
        }

        public void CustomHash_UDID()
        {
            // Each call stores a new random GUID string, replacing any earlier value.
            _udid = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// UI Suport 스크립트 에디트 프로퍼티 모드에서The 정보변환
        /// </summary>
        public void UpdatePropertyEditorMode(UIResolutionSupport scpt_in_hierachy)
        {
            // The check is on the source component's _udid, not this one's.
            if (string.IsNullOrEmpty(scpt_in_hierachy._udid))
            {
                Logger.error("유니티 플레이를 중지하고 해당 프리팹에서 커스텀 UIID값 생성 버튼을 눌러주세요");
                return;
            }

            //data가 다르면 맞춰 주고
            if (_resolution_infos.Length != scpt_in_hierachy._resolution_infos.Length)
            {
                // A length mismatch rebuilds the table with blank entries, which the loop below
                // then fills.
                _resolution_infos = new ResolutionInfo[scpt_in_hierachy._resolution_infos.Length];
                for (int i = 0; i < _resolution_infos.Length; ++i)
                {
                    _resolution_infos[i] = new ResolutionInfo();
                }
            }

            //data 값 세팅
            for (int i = 0; i < _resolution_infos.Length; ++i)
            {
                // Copies by value, so the two components don't share entry objects.
                _resolution_infos[i].Copy(scpt_in_hierachy._resolution_infos[i]);
            }
        }
    }
}
