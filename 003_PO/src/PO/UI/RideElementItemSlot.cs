/*
 * Shows one ride element item as a clickable slot with its icon, an owned/required count, an
 * obtain marker, a badge, a grade frame, a selection mark and a one-shot composition effect. Init
 * stores the element info and then takes one of two paths. Invalid info goes to None, which hides
 * the parts, clears the callback and disables the collider. Valid info refreshes the visuals, the
 * count and the badge, and clears the selection. UpdateCout records whether the owned count covers
 * the requirement, which IsEnough reports. Start builds the composition effect, which
 * PlayCompositionFx restarts and a coroutine hides once the effect's duration has passed.
 */
using UnityEngine;
using System;
using System.Collections;

namespace PO.UI
{
    public class RideElementItemSlot : MonoBehaviour
    {
        [SerializeField]
        private UITexture _icon;
        
        [SerializeField]
        private UILabel _count;
        
        [SerializeField]
        private GameObject _ableObtainObject;

        [SerializeField]
        private BadgeItem _badge;

        [SerializeField]
        private UISprite _SelectMark;

        [SerializeField]
        private UISprite _gradeIcon;

        private RideElementInfo _rideElementInfo;
        private Action<RideElementInfo> _clickCallback;
        private bool _is_enough;
        private GameObject _composition_fx;
        private Coroutine _coroutine;

        private void Start()
        {
            // The effect is created once under the icon and kept hidden. PlayCompositionFx and
            // StopCompositionFx check it for null because they can run before Start has created
            // it.
            _composition_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Element_Result", _icon.transform, _icon, 0, 10);
            _composition_fx.SetActive(false);
        }

        private void Awake()
        {
            // Taps go through _Click, so they do nothing while _clickCallback is null, as it is
            // after None.
            ButtonHandler.Click(gameObject, _ => _Click(), string.Empty, false);
        }

        private void OnDisable()
        {
            
        }

        public void Init(RideElementInfo rideElementInfo, Action<RideElementInfo> clickCallback, int requireCount, bool isForceHide)
        {
            _rideElementInfo = rideElementInfo;

            // On invalid info this returns before UpdateCout, so _is_enough and the badge keep
            // whatever state an earlier Init left.
            if (_rideElementInfo.IsInvalid)
            {
                None();
                return;
            }
            
            // ReSharper disable once SuspiciousTypeConversion.Global
            gameObject.GetComponent<BoxCollider>().enabled = true;
            _clickCallback = clickCallback;
            // _UpdateUI ends by calling UpdateCout, so _is_enough is current before the badge and
            // selection are reset and before callers read IsEnough.
            _UpdateUI(requireCount);
            UpdateBadge(isForceHide);
            DeSelect();
        }

        private void _UpdateUI(int requireCount)
        {
            var item = PParam.Instance.GetData_Item(_rideElementInfo.DataRideElement.ElementID);
            
            _icon.gameObject.SetActive(true);
            _icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(item.IconName);

            _count.gameObject.SetActive(true);

            // The obtain marker shows if the element has either an acquisition content or a
            // composite material.
            _ableObtainObject.SetActive(_rideElementInfo.IsExistGetContent || _rideElementInfo.IsExistComplexMaterial);

            
            UpdateCout(requireCount);
        }

        public void UpdateCout(int requireCount)
        {
            if(_rideElementInfo.IsInvalid)
                return;
                
            var item = PParam.Instance.GetData_Item(_rideElementInfo.DataRideElement.ElementID);
            
            int cnt = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.ID);
            string format = "{0}/{1}";
            // Equal counts count as enough. With requireCount 5 and 3 owned, the flag becomes
            // false and the owned number is wrapped in an NGUI red color tag, so the label reads
            // 3/5 in red. With 5 owned it stays true and shows plain 5/5.
            _is_enough = true;
            if (requireCount > cnt)
            {
                _is_enough = false;
                format = "[FF0000]{0}[-]/{1}";
            }
            
            _count.text = string.Format(format, Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(item.ID), requireCount);

            if (null != _gradeIcon)
            {
                // The frame sprite name comes from the item grade, so grade 3 selects
                // "window_slot_3".
                var spriteName = string.Format("window_slot_{0}", item.Grade);
                _gradeIcon.spriteName = spriteName;
            }
        }

        private void _Click()
        {
            if(null == _clickCallback)
                return;
                
            _clickCallback(_rideElementInfo);
        }

        internal void None()
        {
            _icon.gameObject.SetActive(false);
            if (null != _gradeIcon)
            {
                // The empty slot uses the integer value of ContentGrade.None to pick its frame
                // sprite.
                var spriteName = string.Format("window_slot_{0}", (int)PO.ContentGrade.None);
                _gradeIcon.spriteName = spriteName;
            }

            _count.gameObject.SetActive(false);
            _ableObtainObject.SetActive(false);

            _clickCallback = null;
        
            // ReSharper disable once SuspiciousTypeConversion.Global
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        public void UpdateBadge(bool isForceHide)
        {
            if (_rideElementInfo.IsInvalid)
                return;
            
            if (null == _badge)
                return;
            // The badge is shown steadily only when the element flags an active badge and
            // isForceHide is false. Otherwise it is hidden.
            _badge.SetBadge(_rideElementInfo.IsActiveBadge && (isForceHide == false) ? BadgeState.Always : BadgeState.Hide);
        }

        public void Select()
        {
            if (null != _SelectMark)
            {
                _SelectMark.enabled = true;
            }
        }

        public void DeSelect()
        {
            if (null != _SelectMark)
            {
                _SelectMark.enabled = false;
            }
        }

        public RideElementInfo GetRideElementInfo()
        {
            return _rideElementInfo;
        }

        public bool IsEnough()
        {
            return _is_enough;
        }

        public void PlayCompositionFx()
        {
            // StartCoroutine needs an active object, so nothing is played on an inactive slot.
            if (gameObject.activeSelf == false)
                return;
            if (null == _composition_fx)
                return;
            // If the effect is already showing, turning it off and on restarts it from the
            // beginning. The pending hide coroutine is stopped so the older timer cannot cut the
            // new playback short.
            if (_composition_fx.activeSelf)
            {
                _composition_fx.SetActive(false);
                _composition_fx.SetActive(true);
                if (_coroutine != null)
                {
                    StopCoroutine(_coroutine);
                    _coroutine = null;
                }
            }
            else
            {
                _composition_fx.SetActive(true);
            }
            
            _coroutine = StartCoroutine(_StopCompositionFx());
            
        }

        public void StopCompositionFx()
        {
            if (null == _composition_fx)
                return;
            
            _composition_fx.SetActive(false);
        }

        private IEnumerator _StopCompositionFx()
        {
            // Waits for the effect's own duration, then hides it.
            yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_composition_fx));
            _composition_fx.SetActive(false);
        }
    }
}
