/*
 * Collects every Area component under a room object into a lookup keyed by GameObject name, then
 * hands itself to the AreaManager singleton so other code can fetch a gimmick area by name. Area
 * is the abstract base for those entries. On Awake it checks its editor-only visual child and
 * destroys it, caches its name, and fixes a facing direction, either at random or from its own
 * rotation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PO
{
// Room 의 최상단에 놓는 오브젝트
// _Object/Area/EtcObject 안에 있으면, 내려가면서 Gimmick Area 다 모으고 종료
public class AI_Gimmicks : MonoBehaviour
{
	private Dictionary<string, Area> _gimmicks = new Dictionary<string, Area>();
	
	private void Start()
	{
		// gimmick 모으기
		Area[] gimmicks = transform.GetComponentsInChildren<Area>();

		for ( int i = 0; i < gimmicks.Length; ++i )
		{
			// Dictionary.Add throws on a duplicate key, so two Area children with the same name
			// end Start here, before the manager below is assigned.
			_gimmicks.Add( gimmicks[i].name, gimmicks[i] );
		}

		// Registration comes only after the lookup is full.
		Singleton<AreaManager>.Instance.AIGimmicks = this;
	}

	public Area getArea( string name )
	{
		Area area;
		// Returns null for an unknown name, and also while Start has not yet filled the lookup.
		if ( _gimmicks.TryGetValue( name, out area ) )
			return area;

		return null;
	}
}

abstract public class Area : MonoBehaviour
{

	[SerializeField]
	protected bool randomDirection = true;		// Unity Editor 상에서 Gimmick 설정을 가변적으로 바꿀수 있는 옵션.
	/// <summary>
	/// Filled from the GameObject name in Awake and empty before then.
	/// </summary>
	private string _areaName = string.Empty;
	// 이 Gimmick 이 사용중이면 Activated = true. 
	protected bool _activated = true;
	protected Vector3 _direction = Vector3.forward;
	
	[SerializeField]
	protected GameObject visual;
	
	public abstract void Register();

	#region MonoBehaviour

	void Awake()
	{
		if ( visual != null )
		{
			if ( visual.transform.parent != transform )
			{
				Logger.error("Area의 visual이 내것이 아닌거 같다, {0}", gameObject.name);
			}

			if ( visual.transform.localPosition != Vector3.zero )
			{
				Logger.error("Area의 visual 로컬포지션 값은 0,0,0 이어야 한다, {0}", gameObject.name);
			}
			
			if ( visual.transform.localRotation != Quaternion.identity )
			{
				Logger.error("Area의 visual 로컬로테이션 값은 0,0,0 이어야 한다, {0}", gameObject.name);
			}

			// The visual is destroyed even when the checks above logged errors, so GetVisualObj
			// returns null after Awake.
			DestroyImmediate(visual);
			visual = null;
		}

		_areaName = gameObject.name;
		
		if ( randomDirection )
		{
			// A random yaw between 0 and 360 degrees about the Y axis, applied to world forward.
			_direction = Quaternion.Euler( 0, UnityEngine.Random.Range( 0, 360f ), 0 ) * Vector3.forward;
		}
		else
		{
			_direction = transform.rotation * Constants.MODEL_FORWARD;
		}
	}
	#endregion

	#region OPEN API
	
	public virtual void activate()
	{
		_activated = true;
	}

	public virtual void deactivate()
	{
		_activated = false;
	}

	public bool isActivated()
	{
		return _activated;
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
		Vector3 vPos = getPosition();
		// Example: a position of (3, 5, 2) gives (3, 0, 2).
		vPos.y = 0;
		
		return vPos;
	}

	public Vector3 getDirection()
	{
		return _direction;
	}

	public string GetAreaName()
	{
		return _areaName;
	}

	public bool IsRandomDirection()
	{
		return randomDirection;
	}

	public void setRandomDirection( bool isRandomdir )
	{
		randomDirection = isRandomdir;
	}

	public GameObject GetVisualObj()
	{
		return visual;
	}
	#endregion

}
}
