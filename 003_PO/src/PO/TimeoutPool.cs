using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// 오브젝트를 담는 '풀'의 기능 + 일정 시간의 기능을 가지고 있다.
	/// </summary>
	public class TimeoutPool : SingletonMB<TimeoutPool>, IFormattable
	{
		private class TimeoutInfo
		{
			public string Key { get; set; }
			public float TimeOut { get; set; }
			public float CurTime { get; set; }

			public TimeoutInfo(string key, float timeout, float curtime)
			{
				Key = key;
				TimeOut = timeout;
				CurTime = curtime;
			}

			public TimeoutInfo(TimeoutInfo time_out_info)
			{
				Key = time_out_info.Key;
				TimeOut = time_out_info.TimeOut;
				CurTime = time_out_info.CurTime;
			}

			public void Reset()
			{
				CurTime = TimeOut;
			}
		}

		//Key, List<GameObject>
		Dictionary<string, Queue<GameObject>> _dic_pool = new Dictionary<string, Queue<GameObject>>();
		Dictionary<string, Func<string, Message, GameObject>> _dic_func = new Dictionary<string, Func<string, Message, GameObject>>();
		Dictionary<string, Message> _dic_param = new Dictionary<string, Message>();

		const float DEFAULT_LIFE_TIME = 10.0f;

		/// <summary>
		/// One timeout record per key is shared by all of that key's objects.
		/// </summary>
		List<TimeoutInfo> _list_timeout_info = new List<TimeoutInfo>();
		const float INTERVAL_UPDATE_TIME = 1.0f;	// 체크하는 간격

		// Transform은 캐싱해서 사용한다.
		Transform _transform = null;

		void Awake()
		{
			_transform = transform;
		}

		void Start()
		{
			InvokeRepeating("_OnDefaultTimeIntervalUpdate", 0.0f, INTERVAL_UPDATE_TIME);
		}

		void OnDestroy()
		{
		}

		void _OnDefaultTimeIntervalUpdate()
		{
			TimeoutInfo temp_info = null;

			for (int i = 0; i < _list_timeout_info.Count; i++)
			{
				temp_info = _list_timeout_info[i];
				temp_info.CurTime -= INTERVAL_UPDATE_TIME;

				// Assumes every timed key has a pool entry, or the lookup throws.
				if( temp_info.CurTime <= 0.0f && _dic_pool[temp_info.Key].Count > 0)
				{
					GameObject temp_go = Pop(temp_info.Key);
					GameObject.Destroy( temp_go );
				}
			}
		}

		/// <summary>
		/// 호출 이전에 풀에 일정 수를 확보해놓고 있기 위해..
		/// </summary>
		/// <param name="key">key</param>
		/// <param name="func"> 오브젝트를 어떻게 생성할지 오버라이드 하기 위한 함수 포인터 </param>
		/// <param name="size">미리 Push 할 갯수</param>
		/// <param name="lifetime">라이프 타임</param>
		public void PrePush(string key, Func<string, Message, GameObject> func, Message game_param, int size, float lifetime = DEFAULT_LIFE_TIME)
		{
			if (!_dic_pool.ContainsKey(key)) { _dic_pool.Add(key, new Queue<GameObject>()); }
			if (!_dic_param.ContainsKey(key)) { _dic_param.Add(key, game_param); }

			// Lifetimes are staggered, e.g. size 3 and lifetime 10 give 10, 20 and 30, but
			// _PushProcess keeps only the first one per key.
			float time = lifetime;
			for (int i = 0; i < size; i++)
			{
				_Push(key, func, time);
				time += lifetime;
			}
		}

		// Func<string>을 넣어다오. 여기서 new를 해서 return하도록.. Anonymous delegate
		// Lambda <- Anonymous delegate
		GameObject _Push(string key, Func<string, Message, GameObject> fun, float lifetime = DEFAULT_LIFE_TIME)
		{
			GameObject go = null;
			// A factory or lookup failure is swallowed and null is returned.
			try
			{
				go = fun(key, _dic_param[key]);
				_dic_pool[key].Enqueue(go);

				_PushProcess(key, fun, lifetime, go);
			}
			catch(Exception)
			{
			}

			return go;
		}

		void _PushProcess(string key, Func<string, Message, GameObject> fun, float lifetime, GameObject go)
		{
			go.SetActive(false);
			go.transform.parent = _transform;

			// Pushing again to an existing key resets its countdown rather than changing its
			// lifetime.
			TimeoutInfo info = _list_timeout_info.Find(t => t.Key.Equals(key));
			if (info != null)
			{
				info.Reset();
			}
			else
			{
				info = new TimeoutInfo(key, lifetime, lifetime);
				_list_timeout_info.Add(info);
			}

			if (!_dic_func.ContainsKey(key))
				_dic_func.Add(key, fun);
		}

		/// <summary>
		/// Requires the key to have been pre-pushed; otherwise the object is not pooled and
		/// _TimeReset throws on a null record.
		/// </summary>
		public void Recycle(string key, GameObject go)
		{
			/*
			 * 1) 풀에 집어 넣는다.
		    * 2) 비활성화 시키고 풀의 아래쪽으로 가져간다.
		   */
			try
			{
				_dic_pool[key].Enqueue(go);
				go.SetActive(false);
				go.transform.parent = _transform;
			}
			catch (Exception)
			{
			}

			_TimeReset(key);
		}

		public GameObject Pop(string key, Transform pop_parent = null)
		{
			GameObject go = null;

			try
			{
				// Reading the count before the ContainsKey test means an unknown key throws here
				// and Pop returns null.
				int _count = _dic_pool[key].Count;
				if (!_dic_pool.ContainsKey(key) || _count == 0)		//pool 에 key가 없다면
				{
					// Creates a new object when the pool is empty; it is not queued until it is
					// recycled.
					go = _dic_func[key](key, _dic_param[key]);
					_PopProcess(go, key, pop_parent);
					return go;
				}

				//꾸준히 Pool에 들어있으나, 활성화 되는 갯수에 맞춰서 GameObject를 생성하도록 한다.
				go = _dic_pool[key].Dequeue();
				_PopProcess(go, key, pop_parent);		
		
				if (pop_parent == null)
					go.transform.parent = _transform;

			}
			catch (Exception)
			{
			}

			return go;
		}

		public T Pop<T>(string key, Transform pop_parent = null) where T : Component
		{
            GameObject go = null;

			try
			{
				int _count = _dic_pool[key].Count;
				if (!_dic_pool.ContainsKey(key) || _count == 0)		//pool 에 key가 없다면
				{
					go = _dic_func[key](key, _dic_param[key]);
					_PopProcess(go, key, pop_parent);

					return go.GetComponent<T>();
				}

				//꾸준히 Pool에 들어있으나, 활성화 되는 갯수에 맞춰서 GameObject를 생성하도록 한다.
				go = _dic_pool[key].Dequeue();
				_PopProcess(go, key, pop_parent);
			}
			catch (Exception)
			{
            }

			// Runs after a swallowed failure with go null, which returns null.
			return go != null ? go.GetComponent<T>() : null;
		}

		void _PopProcess(GameObject go, string key, Transform pop_parent)
		{
			go.gameObject.SetActive(true); 
			go.transform.parent = pop_parent;
			// Each pooled object needs an IPoolObject component.
			go.GetComponent<IPoolObject>().Activate();

			_TimeReset(key);
		}

		void _TimeReset(string key)
		{
			TimeoutInfo info = _list_timeout_info.Find(t => t.Key.Equals(key));
			info.Reset();
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// Only the "CN" format, case-insensitive, gives output; other formats give an empty
			// string.
			string res = format.ToUpper();
			string str = string.Empty;

			if (res.Equals("CN"))
			{
				int cnt = _dic_pool.Select(t => t.Value).ToList().Sum(t => t.Count);
				str = string.Format("현재 풀에 들어있는 오브젝트 갯수 : {0}", cnt);
			}

			return str;
		}
	}
}
