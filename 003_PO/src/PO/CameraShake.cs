/*
 * Produces a procedural camera shake as a position Offset and a Rotation, which the caller reads
 * after calling update each frame. A shake starts either from raw values or from a CameraShakeData
 * asset whose curves rescale power and speed over time. A start is ignored while a higher-priority
 * shake runs. Position and rotation each lerp from their last value toward a random target, and
 * when a leg completes a new target is drawn from the current power range. A timed shake either
 * ends at once or fades its ranges to zero over a stop time before returning to Idle.
 */
namespace PO
{
    using UnityEngine;

    // 카메라 흔들림 효과
    public class CameraShake
    {
        /// <summary>
        /// Values match the PRIORITY_ constants; CameraShakeData casts its Priority to int so it
        /// can be compared with _priority.
        /// </summary>
        public enum Priority
        {
            None = 0,

            Low = 10,
            Mid = 20,
            High = 30,
        }

        public const int PRIORITY_NONE = 0;
        public const int PRIORITY_LOW = 10;
        public const int PRIORITY_MEDIUM = 20;
        public const int PRIORITY_HIGH = 30;

        /// <summary>
        /// Type
        /// </summary>
        private enum Mode
        {
            // data 없음
            NormalData,

            // prefab
            PrefabData,
        }

        /// <summary>
        /// 상태
        /// </summary>
        private enum State
        {
            // 진행중인 흔들림이 없음
            Idle,
            // 흔들림 중
            Shaking,
            // 흔들림이 멈추는 중
            Stopping,
        }

        // 혼들림 인덱스
        private int _index;
        // 흔들림 방식
        private Mode _mode = Mode.NormalData;
        // 상태
        private State _state = State.Idle;
        // 스피드
        private float _speed;
        // 회전 스피드
        private float _rotate_speed;
        // 우선순위
        private int _priority;
        /// <summary>
        /// Read every frame in PrefabData mode; it is kept after stop.
        /// </summary>
        private CameraShakeData _shake_data;

        // 위치
        private Vector3 _offset = Vector3.zero;
        public Vector3 Offset { get { return _offset; } }

        // 회전
        private Quaternion _rotation = Quaternion.identity;
        public Quaternion Rotation { get { return _rotation; } }

        // min & max power
        private Vector3 _minPower = Vector3.zero;
        private Vector3 _maxPower = Vector3.zero;

        // min & max rotate power
        private Vector3 _minRotate_power = Vector3.zero;
        private Vector3 _maxRotate_power = Vector3.zero;

        /// <summary>
        /// Snapshot of the ranges at the moment Stopping began. Each Stopping frame subtracts a
        /// share of these values, so every range reaches zero at the same time.
        /// </summary>
        private Vector3 _minPower_origin = Vector3.zero;
        private Vector3 _maxPower_origin = Vector3.zero;
        private Vector3 _minRotate_power_origin = Vector3.zero;
        private Vector3 _maxRotate_power_origin = Vector3.zero;

        // t 시작 위치
        private Vector3 _old_offset = Vector3.zero;
        // t 회전 시작 위치
        private Quaternion _old_rot = Quaternion.identity;

        // t 타겟 위치
        private Vector3 _target_offset = Vector3.zero;
        // t 타겟 회전 위치
        private Quaternion _target_rot = Quaternion.identity;

        // speed에 따른 t값
        private float _t;

        // rotation speed에 따른 t값
        private float _r_t;

        // 흔들림 시간 체크
        private float _elapsed_time = 0.0f;

        // 흔들림 시간
        private float _shake_time = 0.0f;

        // 흔들리는 중지 시간
        private float _stop_time = 0.0f;

        /// <summary>
        /// 카메라 흔들림
        /// </summary>
        public void update( float elapsed_time )
        {
            if ( _state == State.Idle )
                return;

            // start and stop reset this to 0, so during Stopping it counts time since the stop
            // began.
            _elapsed_time += elapsed_time;

            if ( _mode == Mode.PrefabData &&
                _state != State.Stopping )
            {
                // Prefab mode resamples power and speed from the curves at the elapsed time each
                // frame. This is skipped while Stopping, so the fade works from the fixed
                // snapshot.
                _maxPower = _shake_data.getMaxPowerCur( _elapsed_time );
                _minPower = _shake_data.getMinPowerCur( _elapsed_time );
                _minRotate_power = _shake_data.getMinRotatePower( _elapsed_time );
                _maxRotate_power = _shake_data.getMaxRotatePower( _elapsed_time );
                _speed = _shake_data.getSpeedCur( _elapsed_time );
                _rotate_speed = _shake_data.getRotSpeedCur( _elapsed_time );
            }

            if ( _state == State.Stopping )
            {
                // Each frame removes origin × dt / stop_time, e.g. origin 0.02, stop_time 0.5 and
                // dt 0.1 lose 0.004 per frame and reach 0 after five frames. Components are
                // clamped at 0.
                float tt = 1.0f / _stop_time;
                _minPower = _reduceFuncVector3( _minPower, _minPower_origin * elapsed_time * tt );
                _maxPower = _reduceFuncVector3( _maxPower, _maxPower_origin * elapsed_time * tt );
                _minRotate_power = _reduceFuncVector3( _minRotate_power, _minRotate_power_origin * elapsed_time * tt );
                _maxRotate_power = _reduceFuncVector3( _maxRotate_power, _maxRotate_power_origin * elapsed_time * tt );

                // If any range is non-zero while its snapshot is zero, the shake stops at once.
                if ( (_minPower != Vector3.zero && _minPower_origin == Vector3.zero) || // 0 이하로 갔을 경우
                     (_maxPower != Vector3.zero && _maxPower_origin == Vector3.zero) ||
                     (_minRotate_power != Vector3.zero && _minRotate_power_origin == Vector3.zero) ||
                     (_maxRotate_power != Vector3.zero && _maxRotate_power_origin == Vector3.zero) )
                {
                    stop();
                    return;
                }

                // Ends once every component of every range is ≤ 0.
                if ( _zeroCheck( _minPower ) && _zeroCheck( _maxPower ) &&
                     _zeroCheck( _minRotate_power ) && _zeroCheck( _maxRotate_power ) )
                {
                    stop();
                    return;
                }
            }

            // Speed is progress per second. start turns speed 20 into 2, so each leg toward a
            // target takes 0.5 s.
            _t = Mathf.Min( 1.0f, _t + _speed * elapsed_time );        // 1.0f는 1.0f동안 걸리게 된다
            _r_t = Mathf.Min( 1.0f, _r_t + _rotate_speed * elapsed_time );        // 1.0f는 1.0f동안 걸리게 된다

            if ( _t > 1.0f ) // clamp
                _t = 1.0f;

            if ( _r_t > 1.0f ) // clamp
                _r_t = 1.0f;


            // Lerp
            _offset = Vector3.Lerp( _old_offset, _target_offset, _t );
            // Rotation
            _rotation = Quaternion.Lerp( _old_rot, _target_rot, _r_t );

            // The reached offset becomes the new start, so motion continues toward a fresh random
            // target without a jump.
            if ( _t >= 1.0f ) // 무한으로 움직이게 하려면 이걸 해줘야 한다
            {
                _old_offset = _offset;
                _target_offset = _getRandomVec3( _minPower, _maxPower );
                _t = 0.0f;
            }

            if ( _r_t >= 1.0f ) // 무한으로 움직이게 하려면 이걸 해줘야 한다
            {
                _old_rot = _rotation;
                // The random vector is used as Euler angles in degrees.
                _target_rot = Quaternion.Euler( _getRandomVec3( _minRotate_power, _maxRotate_power ) );
                _r_t = 0.0f;
            }

            if ( _state == State.Shaking )
            {
                if ( _mode == Mode.NormalData )
                {
                    // A shake time of 0 has no end; the shake runs until stop is called.
                    if ( _shake_time > 0.0f && _elapsed_time >= _shake_time )
                    {
                        // Moves to Stopping with the stored stop time, or straight to Idle when
                        // that time is 0.
                        stop( _stop_time );

                        _minPower_origin = _minPower;
                        _maxPower_origin = _maxPower;
                        _minRotate_power_origin = _minRotate_power;
                        _maxRotate_power_origin = _maxRotate_power;
                    }
                }
                else if ( _mode == Mode.PrefabData )
                {
                    // Prefab shakes end at once, without a fade, when Time has passed. A Time of 0
                    // runs without end.
                    if ( _shake_data.Time > 0.0f && _elapsed_time >= _shake_data.Time )
                    {
                        stop();
                    }
                }
            }
        }

        /// <summary>
        /// Start normal data
        /// </summary>
        public void start( int priority, Vector3 minpower, Vector3 maxpower, float speed, Vector3 minrotate_power, Vector3 maxrotate_power, float rotate_speed, float time = 0f, float stop_time = 0f )
        {
            // 우선순위
            // 현재 실행 중인게 큰 우선순위일 경우에는 동작시키지 않음
            if ( _priority > priority )
                return;

            // An equal priority replaces the running shake. _priority only returns to
            // PRIORITY_NONE when stop reaches Idle, so a fading shake still blocks lower
            // priorities.
            _priority = priority;
            _shake_time = time;
            _stop_time = stop_time;
            _state = State.Shaking;

            // 파워
            _minPower = minpower * 0.001f;
            // Inputs are scaled, power by 0.001 and speed by 0.1, the same factors CameraShakeData
            // uses. For example, (30,30,0) becomes (0.03,0.03,0).
            _maxPower = maxpower * 0.001f;

            _speed = speed * 0.1f;

            _minRotate_power = minrotate_power * 0.001f;
            _maxRotate_power = maxrotate_power * 0.001f;

            _rotate_speed = rotate_speed * 0.1f;

            _t = 0.0f;
            _r_t = 0.0f;
            _elapsed_time = 0.0f;

            // A new shake starts from zero offset and identity rotation, whatever the previous
            // shake had reached.
            _old_offset = Vector3.zero;
            _old_rot = Quaternion.identity;
            _target_offset = _getRandomVec3( _minPower, _maxPower );
            _target_rot = Quaternion.Euler( _getRandomVec3( _minRotate_power, _maxRotate_power ) );

            _mode = Mode.NormalData;
        }

        /// <summary>
        /// Start prefab data
        /// </summary>
        public void start( CameraShakeData data )
        {
            if ( data == null )
                return;

            // 우선순위
            // 현재 실행 중인게 큰 우선순위일 경우에는 동작시키지 않음
            if ( _priority > data.Priority )
                return;

            _shake_data = data;
            _priority = _shake_data.Priority;
            _shake_time = _shake_data.Time;
            // Prefab shakes have no stop fade.
            _stop_time = 0.0f;
            _state = State.Shaking;

            // 파워
            _minPower = _shake_data.getMinPowerCur( 0.0f );
            _maxPower = _shake_data.getMaxPowerCur( 0.0f );

            _speed = _shake_data.getSpeedCur( 0.0f );

            _minRotate_power = _shake_data.getMinRotatePower( 0.0f );
            _maxRotate_power = _shake_data.getMaxRotatePower( 0.0f );

            // Taken here without the speed curve; update switches to getRotSpeedCur from the first
            // frame on.
            _rotate_speed = _shake_data.RotateSpeed;

            _t = 0.0f;
            _r_t = 0.0f;
            _elapsed_time = 0.0f;

            _old_offset = Vector3.zero;
            _old_rot = Quaternion.identity;
            _target_offset = _getRandomVec3( _minPower, _maxPower );
            _target_rot = Quaternion.Euler( _getRandomVec3( _minRotate_power, _maxRotate_power ) );

            _mode = Mode.PrefabData;
        }

        /// <summary>
        /// stop(0) goes to Idle at once, zeroing Offset and Rotation and freeing the priority. A
        /// positive time keeps the shake in Stopping, snapshots the ranges for the fade and keeps
        /// the priority.
        /// </summary>
        public void stop( float time = 0.0f )
        {
            _stop_time = time;
            if ( time == 0 )
            {
                _elapsed_time = 0.0f;
                _offset = Vector3.zero;
                _rotation = Quaternion.identity;
                _minPower = Vector3.one;
                _maxPower = Vector3.one;
                _priority = PRIORITY_NONE;
                _state = State.Idle;
            }
            else
            {
                _elapsed_time = 0f;
                _minPower_origin = _minPower;
                _maxPower_origin = _maxPower;
                _minRotate_power_origin = _minRotate_power;
                _maxRotate_power_origin = _maxRotate_power;

                _state = State.Stopping;
            }
        }

        private bool _zeroCheck( Vector3 vec3 )
        {
            // Counts as zero when every component is ≤ 0.
            if ( vec3.x <= 0f && vec3.y <= 0f && vec3.z <= 0f )
                return true;

            return false;
        }

        private float _reduceFuncFloat( float value, float reduceValue )
        {
            value -= reduceValue;

            // Clamped at zero so a fade never flips the sign.
            if ( value <= 0f )
                value = 0f;

            return value;
        }

        private Vector3 _reduceFuncVector3( Vector3 value, Vector3 reduceValue )
        {
            return new Vector3( _reduceFuncFloat( value.x, reduceValue.x ), _reduceFuncFloat( value.y, reduceValue.y ), _reduceFuncFloat( value.z, reduceValue.z ) );
        }

        private float _getRandomValue( float min, float max )
        {
            if ( min < 0f )
                min = Mathf.Abs( min );
            if ( max < 0f )
                max = Mathf.Abs( max );

            // Only magnitudes are used and the sign is chosen at random; Random.Range(0, 2) gives
            // 0 or 1. With min 0.001 and max 0.003 the result lies in [0.001, 0.003] or [−0.003,
            // −0.001], each with even odds.
            float p = Random.Range( min, max );
            float n = Random.Range( -max, -min );

            // 하나의 값을 가져오고
            if ( Random.Range( 0, 2 ) == 1 )
                return p;

            return n;
        }

        private Vector3 _getRandomVec3( Vector3 minVec3, Vector3 maxVec3 )
        {
            return new Vector3( _getRandomValue( minVec3.x, maxVec3.x ), _getRandomValue( minVec3.y, maxVec3.y ), _getRandomValue( minVec3.z, maxVec3.z ) );
        }

        /// <summary>
        /// True only when no shake is running or fading.
        /// </summary>
        public bool IsStateIdle()
        {
            if ( _state == State.Idle )
                return true;

            return false;
        }

        /// <summary>
        /// A tag set by the owner and compared by EqualIndex; nothing else in this class reads it.
        /// </summary>
        public void SetIndex( int index )
        {
            _index = index;
        }

        public bool EqualIndex( int index )
        {
            return _index == index;
        }
    }
}
