/*
 * Shows a floating HP bar over one unit that has just been hit. The bar is placed from that unit's
 * UnitTag and is hidden once the tag is disabled, goes off screen or has text hidden by the
 * camera. Init binds the bar to a unit and its tag, creating a temporary tag when none exists.
 * UpdateTarget shows the bar starting from the HP before the hit, and lateUpdate follows the tag
 * each frame while advancing a timer that the owning manager uses to time the bar out. Clear
 * releases the binding and deactivates the object, and Active only sets a flag that makes the next
 * update clear.
 */
using UnityEngine;

namespace PO.UI
{
	public class SimpleTarget : MonoBehaviour
	{
		/// <summary>
		/// UpdateTarget feeds this the HP before the hit, and lateUpdate then feeds it the live HP
		/// every frame.
		/// </summary>
		private SpriteHPAnimation _hpAnimation = new SpriteHPAnimation();

		[SerializeField]
		private UISprite _hpBar;
		[SerializeField]
		private UISprite _hpBar_Ani;

		UnitRef _targetUnit;
		int _unitIdx;
		int _tagIdx;
		float _time;
		bool _hide = false;
		Camera _mainCamera;
		Camera _uiCamera;
		UnitTag _tagBase;
		/// <summary>
		/// True only when Init created the tag itself, so Clear deletes tags this bar added and
		/// leaves other tags alone.
		/// </summary>
		bool _deleteTag;
		Transform _thisTransform;

		public int UnitIdx { get { return _unitIdx; } }
		/// <summary>
		/// Seconds since the last hit, accumulated in lateUpdate and zeroed by ResetTime on every
		/// UpdateTarget.
		/// </summary>
		public float Time { get { return _time; } }

		private void Start()
		{
			_mainCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
			_uiCamera = Singleton<Manager>.Instance.GetUICamera();
		}

		public void Init(UnitRef unitRef)
		{
            // A dead reference returns before any field is touched.
            if (!Ref.check(unitRef))
                return;

			var unit = unitRef.get();
			_thisTransform = transform;

			_unitIdx = unit.UnitIdx;
			_tagIdx = unit.GetUnitTagIdx();

			_targetUnit = unitRef;
			_tagBase = Singleton<UnitTagManager>.Instance.GetUnitTagBase(_tagIdx);

			// No tag exists for this unit yet, so one is added and owned by this bar until Clear.
			if (_tagBase == null)
			{
				_tagBase = Singleton<UnitTagManager>.Instance.AddUnitTag(unitRef);
				_tagIdx = _tagBase.TagIdx;
				_deleteTag = true;
			}
			else
				_deleteTag = false;

			_hpAnimation.Reset();
		}

		public void UpdateTarget(int unitIdx, long currentHp, long maxHp, int damage)
		{
			// Ignores reports for any unit other than the bound one, so Init must run first when a
			// bar is rebound.
			if (_unitIdx != unitIdx)
				return;

            if(!Ref.check(_targetUnit))
                return;

			if (_hide)
			{
                Clear();
				return;
			}

			ResetTime();

			gameObject.SetActive(true);

			// Adds the damage back, e.g. current 700 plus damage 300 gives 1000, so the bar starts
			// from the pre-hit value.
			_hpAnimation.InitHP(_hpBar, _hpBar_Ani, (currentHp + damage), maxHp);

			// The object was already activated above, so each failing check below deactivates it
			// again through Clear.
			if (_tagBase == null)
			{
                Clear();
				return;
			}

			if (!_tagBase.IsEnabled)
			{
                Clear();
                return;
            }

			// 화면에서 벗어났다.
			if (_tagBase.DistRatio == 0f)
			{
                Clear();
				return;
			}

			// 카메라가 텍스트 숨김 옵션
			if (!_tagBase.CameraEnable)
			{
                Clear();
				return;
			}

			Vector3 pos = _tagBase.TagUIPos;
			pos.y += Config.SimpleTargetBarOffset;

			_thisTransform.position = pos;
		}

		public void ResetTime()
		{
			_time = 0f;
		}

		// 타겟의 위치를 업데이트한다.
		// 타겟을 추적하고 있는 동안은 무한히 남아있고,
		// 사라지기 직전 _time을 이용해 타임아웃 시킨다.
		public void lateUpdate(float elapsed_time)
		{
            if (_mainCamera == null || _uiCamera == null)
                return; 

			if (_hide)
			{
                Clear();
				return;
			}

            if(!Ref.check(_targetUnit))
            {
                // A lost unit only clears a bar that is still shown.
                if (gameObject.activeSelf)
                    Clear();
                return;
            }

			if (_tagBase == null)
			{
                Clear();
                return;
            }

			if (!_tagBase.IsEnabled)
			{
                Clear();
                return;
            }

			// 화면에서 벗어났다.
			if (_tagBase.DistRatio == 0f)
			{
                Clear();
                return;
            }

			// 카메라가 텍스트 숨김 옵션
			if (!_tagBase.CameraEnable)
			{
                Clear();
                return;
            }			

            Unit unit = _targetUnit.get();
            // A corpse's bar clears once the animated sprite drains to 1 percent or less, and the
            // unit is told its animation is done, which makes SetSimpleTarget refuse it from then
            // on.
            if(unit.isCorpse() && _hpBar_Ani.fillAmount <= 0.01f)
            {
                Clear();
                unit.ClearHpAnimation();                
                return;
            }

			Vector3 pos = _tagBase.TagUIPos;
			pos.y += Config.SimpleTargetBarOffset;

			_thisTransform.position = pos;
			// Time grows only on frames that pass every check, and the manager clears the bar at 3
			// seconds.
			_time += elapsed_time;

            _hpAnimation.UpdateHP(unit.getHP(), unit.getMaxHP());
		}

		public void Clear()
		{
			if (_deleteTag)
				Singleton<UnitTagManager>.Instance.DeleteUnitTag(_tagIdx);
			_deleteTag = false;

			_tagBase = null;
			_targetUnit = null;
			// UnitIdx 0 marks the slot as free, and the manager skips such slots.
			_unitIdx = 0;
			_tagIdx = 0;
			ResetTime();
			gameObject.SetActive(false);
		}

		/// <summary>
		/// Only stores the flag, which takes effect on the next UpdateTarget or lateUpdate.
		/// </summary>
		public void Active(bool hide)
		{
			_hide = hide;
		}
	}
}
