/*
 * Runs as a hidden singleton that polls the device orientation every 0.5 seconds in a coroutine.
 * Callees register by their ID with an interval type. When the reading changes, each callee
 * registered with the Orientation type gets OnTimeIntervalChanged. The component also keeps the
 * most recent landscape reading, and MapLoadComplete forces a notification even when nothing
 * changed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class TimeIntervalEventCheck: HideSingletonMB<TimeIntervalEventCheck>
	{
        Dictionary<int, TimeIntervalData> _dic_cheker_data = new Dictionary<int, TimeIntervalData>();
        /// <summary>
        /// Dictionary.Values is a live view, so once it is taken on the first Add it reflects later
        /// adds and removes. It stays null until that first Add.
        /// </summary>
        ICollection<TimeIntervalData> _icollection_cheker_value;

        /// <summary>
        /// With this starting value, the first poll notifies callees if the device is not already
        /// reading LandscapeLeft.
        /// </summary>
        DeviceOrientation _device_orientation = DeviceOrientation.LandscapeLeft;

		public DeviceOrientation LandscapeOrientation { get; private set; }

        const float INTERVAL_TIME = 0.5f;
        /// <summary>
        /// One shared static wait object is reused on every loop pass.
        /// </summary>
        static readonly YieldInstruction _yield_one_second = YieldHelper.WaitForSeconds( INTERVAL_TIME );

		bool _is_destroyed = false;		// Initialize 할 때부터 Active가 활성화 되어 onDestroy 호출이 된 후에도 계속하여 호출하는 것을 방지 하기 위해 사용

		struct TimeIntervalData
		{
			public TimeIntervalType _sc_type;
			public ITimeIntervalCallee _i_callee;

			public static TimeIntervalData Get(TimeIntervalType sc_type, ITimeIntervalCallee i_callee)
			{
				return new TimeIntervalData()
				{
					_sc_type = sc_type,
					_i_callee = i_callee,
				};
			}
		}

		void Awake()
		{
			LandscapeOrientation = DeviceOrientation.LandscapeLeft;
		}

		void OnDestroy()
		{
			_is_destroyed = true;
		}

		void Start()
		{
            StartCoroutine( _Interval() );
		}

		IEnumerator _Interval()
		{
			do
			{
				// The wait comes before the check, so the first poll happens 0.5 seconds after
				// Start.
				yield return _yield_one_second;

				_Check_Orientation();
			}
			while (!_is_destroyed);
		}

		void _Check_Orientation( bool is_force_check = false )
		{
            // Only landscape readings are stored, so LandscapeOrientation keeps its last left or
            // right value while the device is in portrait or face up.
            _CheckOrientation();

            if ( Input.deviceOrientation != _device_orientation || is_force_check )
			{
				_device_orientation = Input.deviceOrientation;

				if( _icollection_cheker_value != null )
				{
					foreach ( TimeIntervalData data in _icollection_cheker_value )
					{
						if ( data._sc_type == TimeIntervalType.Orientation )
							data._i_callee.OnTimeIntervalChanged();
					}
				}
			}
		}

        void _CheckOrientation()
        {
            if ( Input.deviceOrientation == DeviceOrientation.LandscapeLeft || Input.deviceOrientation == DeviceOrientation.LandscapeRight )
                LandscapeOrientation = Input.deviceOrientation;
        }

		public void Add(TimeIntervalType t, ITimeIntervalCallee icallee)
		{
			// Dictionary.Add throws if another callee with the same ID is already registered.
			_dic_cheker_data.Add(icallee.GetID(), TimeIntervalData.Get(t, icallee));

            _icollection_cheker_value = _dic_cheker_data.Values;
        }

		public void Remove(ITimeIntervalCallee icallee)
		{
            // Removing an unregistered ID does nothing.
            _dic_cheker_data.Remove(icallee.GetID());
        }

		public void MapLoadComplete()
		{
            _Check_Orientation( true );     // Orientation 강제 체크
        }
    }
}
