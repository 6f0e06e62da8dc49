using UnityEngine;


namespace PO
{
	public abstract class EventFX : MonoBehaviour
	{
		/// <summary>
		/// 이펙트 오브젝 이름
		/// </summary>
		string _objectName = string.Empty;
		public string EventFXObjectName { get { return _objectName; } }
		/// <summary>
		/// 이펙트 루트 오브젝트 삭제할시 제거할 컴퍼넌트 또는 오브젝트
		/// </summary>
		GameObject _fxRoot = null;
		public GameObject FXRoot { get { return _fxRoot; } }

		/// <summary>
		/// 이벤트 이펙트 배치 종류
		/// </summary>
		EventFXType _type;
		public EventFXType FXType { get { return _type; } }

		/// <summary>
		/// 지속 이펙트의 경우 이펙트 큐 객체에서 제거될때 호출
		/// </summary>
		public abstract void DestroyAll();

		/// <summary>
		/// Unity makes MonoBehaviours itself, so this constructor is reached only through a
		/// subclass constructor.
		/// </summary>
		public EventFX(EventFXType type)
		{
			_type = type;
		}

		/// <summary>
		/// Registration happens before the name and FXRoot are read, so the manager sees empty
		/// values during RegisteFX.
		/// </summary>
		public virtual void Awake()
		{
			// 이펙트 메니저의 큐에 등록시키기 위해 이펙트 메니저 런타임 얻기
			Singleton<EventFXManager>.Instance.RegisteFX(this);
			_objectName = gameObject.name;
			_fxRoot = Utility.findChild(gameObject, "FXRoot", true);
		}
	}
}
