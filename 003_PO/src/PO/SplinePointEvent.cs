using UnityEngine;

/// <summary>
/// ISSUE #09344 - 스플라인 출발,도착,머무름 이벤트
/// </summary>
namespace PO
{
    /// <summary>
    /// ISSUE #09344 - 스플라인 출발,도착,머무름 이벤트
    /// </summary>
    [System.Serializable]
    public class SplinePointEventData : System.ICloneable
    {
        /// <summary>
        /// Values are serialized by number, so existing entries must keep their numbers.
        /// </summary>
        public enum SplinePointEventDataType
        {
            NONE = 0,       // 이벤트 타입을 선택해주세요
            TAKE_OFF = 1,       // 이륙
            LANDING = 2,        // 착륙
            EQUALIBRIUM = 3,       // 정지
            PLANE_ANI_CHANGE = 4,       // 비행선 애니메이션 교체
            PASSENGER_ANI_CHANGE = 5,       // 승버기 애니메이션 교체
            PLANE_ANI_TAKEOFF = 6,         // 비행선 기본 애니 재생 - 이륙
            PASSENGER_ANI_TAKEOFF = 7,         // 승버기 기본 애니 재생 - 이륙
            PLANE_ANI_FLYING = 8,          // 비행선 기본 애니 재생 - 비행
            PASSENGER_ANI_FLYING = 9,          // 승버기 기본 애니 재생 - 비행
            PLANE_ANI_DOWNHILL = 10,         // 비행선 기본 애니 재생 - 하강
            PASSENGER_ANI_DOWNHILL = 11,         // 승버기 기본 애니 재생 - 하강
            PLANE_ANI_LANDING = 12,         // 비행선 기본 애니 재생 - 착륙
            PASSENGER_ANI_LANDING = 13,         // 승버기 기본 애니 재생 - 착륙
            FX = 14,         // VFX
            SPEED = 15,      // 스피드 변화 (비행선,승버기 버프)
        }

        /// <summary>
        /// Text form of the event type, stored next to the enum and copied with it by Clone.
        /// </summary>
        [SerializeField]
        private string _type_str = "NONE";

        [SerializeField]
        private SplinePointEventDataType _type = SplinePointEventDataType.NONE;

        [SerializeField]
        private float _delay = 0.0f;

        [SerializeField]
        private string _param = string.Empty;

        [SerializeField]
        private bool _is_ani_loop = true;

        public string TypeStr
        {
            get
            {
                return _type_str;
            }
            set
            {
                _type_str = value;
            }
        }
        public SplinePointEventDataType EventType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        
        public float Delay
        {
            get
            {
                return _delay;
            }
            set
            {
                _delay = value;
            }
        }

        public string Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;
            }
        }

        public bool Ani_Loop
        {
            get
            {
                return _is_ani_loop;
            }
            set
            {
                _is_ani_loop = value;
            }
        }

        /// <summary>
        /// All fields are values or immutable strings, so this member-wise copy is independent of
        /// the source.
        /// </summary>
        public object Clone()
        {
            SplinePointEventData clone = new SplinePointEventData();

            clone._type_str = _type_str;
            clone._type = _type;
            clone._delay = _delay;
            clone._param = _param;
            clone._is_ani_loop = _is_ani_loop;

            return clone;
        }
    }

    public class SplinePointEvent : MonoBehaviour
    {
        /// <summary>
        /// Events of this spline point, run in array order when the path reaches the point.
        /// </summary>
        public SplinePointEventData[] _events;

        void Start()
        {

        }
    }
}
