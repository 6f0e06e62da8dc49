/*
 * A widget for one selectable class option in a hero class-change window. ProcessTouch tests a
 * touch point against the widget's PolygonCollider2D. On a hit, a widget in DisableSelect state
 * fires Action_OnTouchType at once. In any other state it spawns a touch effect, waits 0.25
 * seconds in a coroutine, then destroys the effect and fires the action. The running coroutine is
 * also registered on the owner window, cast to WinChangeHeroClass, so no widget starts a touch
 * effect while another one's is running. Sub-class type 1 uses the left-side effect prefabs, and
 * any other value uses the right-side ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{

	public class WigChangeClassTypeInfo : Widget
	{
		public enum STATE
		{
			None = 0,
			EnableSelect,
			DisableSelect
		}

		[ SerializeField ]
		private int _heroSubClassType = 0;

		[ SerializeField ] 
		private UITexture _tex_2ndClassHero_Illust = null;
		[ SerializeField ]
		private UITexture _tex_Sealed = null;

		[ SerializeField]
		private UITexture _icon_CurrClass = null;

		[ SerializeField ] 
		private UILabel _label_className = null;
		[ SerializeField ]
		private UILabel _label_classDesc = null;
		[ SerializeField ]
		private UILabel _label_State = null;

		[ SerializeField ]
		private GameObject _obj_StateBG = null;
		[ SerializeField ]
		private GameObject _obj_SelectEffect = null;
		/// <summary>
		/// Created on the first ActiveSelectFX call, then only shown or hidden after that.
		/// </summary>
		private GameObject _obj_uifx_SelectEffect = null;

		private PolygonCollider2D _polyCollider = null;

		private GameObject _obj_uifx_TouchEffect = null;
		private Coroutine  _touchFX_Coroutine = null;

		/// <summary>
		/// Only DisableSelect changes behaviour. None and EnableSelect both let a touch play the
		/// effect.
		/// </summary>
		private STATE _currentState = STATE.None;

		public System.Action<WigChangeClassTypeInfo> Action_OnTouchType = null;


		public int SubNumber
		{
			get	{	return _heroSubClassType;	}
		}

		public WigChangeClassTypeInfo() : base( UpdateType.None )
		{
		}

		protected override void Awake()
		{
			base.Awake ();

			// If the object has no collider this stays null, and ProcessTouch ignores every touch.
			_polyCollider = GetComponent <PolygonCollider2D> ();
		}
			
		public override void OnOpenWindowDone ()
		{
			base.OnOpenWindowDone ();
		}

		public override void OnCloseWindowDone()
		{
			// Window close cleans up any touch effect still playing and stops the timer. Stopping
			// it means _Callback_TouchFX_Done and Action_OnTouchType do not run for that touch.
			base.OnCloseWindowDone ();

			if( _obj_uifx_TouchEffect != null )
			{
				_obj_uifx_TouchEffect.SetActive( false );
				UnityEngine.GameObject.Destroy( _obj_uifx_TouchEffect );
			}

			if( _touchFX_Coroutine != null )
			{
				StopCoroutine( _touchFX_Coroutine );
				_touchFX_Coroutine = null;
			}
		}

		public void SetClassName( string name )
		{
			_label_className.text = name;
		}

		public void SetClassComment( string desc )
		{
			_label_classDesc.text = desc;
		}

		public void SetClassState( string state )
		{
			_label_State.text = state;
		}

		public void ActiveStateObj( bool active )
		{
			_obj_StateBG.SetActive( active );
		}

		public void ActiveCurrentIcon( bool active )
		{
			_icon_CurrClass.gameObject.SetActive( active );
		}

		public void SetActiveSeal()
		{
			// Both seal methods do nothing when no seal texture is assigned.
			if( _tex_Sealed != null )
			{
				//  Seal 비활성화
				_tex_Sealed.enabled = false;
			}
		}

		public void SetDeactiveSeal()
		{
			if( _tex_Sealed != null )
			{
				//  Seal 활성화
				_tex_Sealed.enabled = true;
			}
		}

		public void ProcessTouch( Vector2 touchPos )
		{
			// Collider2D.OverlapPoint takes a world-space point, so touchPos must already be
			// converted into world coordinates.
			if( _polyCollider != null )
			{
				if( _polyCollider.OverlapPoint( touchPos ) == true )
				{
					// null is passed because this hit comes from the collider test, not from a
					// ButtonHandler.
					_OnTouch_ThisWidget (null);
				}
			}
		}

		public void ActiveSelectFX()
		{
			// The first call builds the effect under _obj_SelectEffect, and later calls only
			// re-enable it.
			if( _obj_uifx_SelectEffect == null )
			{	
				string path = string.Empty;
				if( _heroSubClassType == 1 )
				{
					path = "FX/Prefabs/FXUI/FX_UI_UpgradeJob_Left";
				}
				else
				{
					path = "FX/Prefabs/FXUI/FX_UI_UpgradeJob_Right";
				}

				_obj_uifx_SelectEffect = FXUIHelper.GetFxUI( path , _obj_SelectEffect.transform , _tex_2ndClassHero_Illust , 0 , 2 );
			}
			else
			{
				_obj_uifx_SelectEffect.SetActive (true);
			}
		}

		public void DeactiveSelectFX()
		{
			if( _obj_uifx_SelectEffect != null )
			{
				_obj_uifx_SelectEffect.SetActive (false);
			}
		}

		public void SetState( STATE state )
		{
			_currentState = state;
		}

		private void _OnTouch_ThisWidget( ButtonHandler handler )
		{
			// A disabled option plays no effect, but the done callback still runs, so the listener
			// still learns which option was touched.
			if( _currentState == STATE.DisableSelect )
			{
				_Callback_TouchFX_Done ();
				return;
			}

			// Ignores a touch while this widget's own effect is still playing.
			if( _touchFX_Coroutine != null )
				return;

			// Ignores a touch while any widget in the owner window is playing its effect.
			if( ( _ownerWindow as WinChangeHeroClass ).GetTouchFXCoroutine () != null )
				return;
			
			string path = string.Empty;
			if( _heroSubClassType == 1 )
			{
				path = path = "FX/Prefabs/FXUI/FX_UI_UpgradeJob_LeftSelect";
			}
			else
			{
				path = path = "FX/Prefabs/FXUI/FX_UI_UpgradeJob_RightSelect";
			}

			_obj_uifx_TouchEffect = FXUIHelper.GetFxUI( path , _obj_SelectEffect.transform , _tex_2ndClassHero_Illust , 0 , 3 );

			// The touch effect stays visible for 0.25 seconds before the selection is reported.
			float waitTime = 0.25f;
			_touchFX_Coroutine = StartCoroutine ( _waitingFX ( waitTime, _Callback_TouchFX_Done ) );
			( _ownerWindow as WinChangeHeroClass ).SetTouchFXCoroutine ( _touchFX_Coroutine );
		}

		private IEnumerator _waitingFX( float waitTime , System.Action fxDoneCallback )
		{
			// Waits in scaled time, then invokes the done callback unless OnCloseWindowDone
			// stopped the coroutine first.
			yield return new WaitForSeconds (waitTime);

			fxDoneCallback ();
		}

		private void _Callback_TouchFX_Done()
		{
			if( _obj_uifx_TouchEffect != null )
			{
				_obj_uifx_TouchEffect.SetActive( false );
				GameObject.Destroy( _obj_uifx_TouchEffect );
			}

			// Both the widget's own reference and the window's shared reference are cleared, so
			// the next touch on any widget is accepted.
			_touchFX_Coroutine = null;

			( _ownerWindow as WinChangeHeroClass ).SetTouchFXCoroutine ( null );

			// The listener receives this widget and can read SubNumber to learn which class was
			// chosen.
			if( Action_OnTouchType != null )
			{
				Action_OnTouchType ( this );
			}
		}
	}
}
