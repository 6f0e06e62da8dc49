/*
 * Shows one ride essence as a slot with an icon, a star-grade marker, an enchant level label, a
 * max-level marker and a badge, plus an optional click callback. Init stores the info and the
 * summoned flag, then _UpdateUI derives every visual from them. Unsummoned essences show a grey
 * icon, the first grade marker and no enchant label. The grade-up effect is created on demand and
 * hidden by a coroutine after its duration.
 */
using UnityEngine;
using System;
using System.Collections;

namespace PO.UI
{
    public class RideEssenceItemSlot : MonoBehaviour
    {
        private const string ENCHANT_FX_NAME = "FX_UI_Conveyance_Essence_ST";
        
        [SerializeField]
        private UITexture _icon;

        [SerializeField]
        private System.Collections.Generic.List<GameObject> _gradeObjects;

        [SerializeField]
        private UILabel _enchantLevel;

        [SerializeField]
        private GameObject _maxLevel;

        [SerializeField]
        private BadgeItem _badgeEssence;

        private RideEssenceInfo _rideEssenceInfo;
        private Action _clickCallback;
        private bool _isRideSummon;
        private GameObject _gradeUpFx;
        private Coroutine _coroutine;

        private void Start()
        {
            // PlayGradeUpFx may call Start itself before Unity does. This guard stops the later
            // engine call from creating a second effect.
            if (null != _gradeUpFx)
                return;
            _gradeUpFx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Essence_ST", _enchantLevel.transform, _enchantLevel, 0, 1);
            _gradeUpFx.SetActive(false);
        }

        private void OnDisable()
        {
            // Deactivating the object stops its coroutines, so the effect is hidden here so it
            // does not stay on without a timer.
            if (null != _gradeUpFx)
            {
                _gradeUpFx.SetActive(false);
            }
        }

        public void Init(RideEssenceInfo rideEssenceInfo, Action clickCallback, bool isRideSummon)
        {
            _clickCallback = clickCallback;
            
            _rideEssenceInfo = rideEssenceInfo;
            _isRideSummon = isRideSummon;

            if (null != _clickCallback)
            {
                // A tap handler is registered only when a callback is supplied, so slots without a
                // callback do not respond to taps.
                ButtonHandler.Click(gameObject, _ => _Click()).UseOffset = false;                
            }
            _UpdateUI();
        }

        private void _UpdateUI()
        {            
            
            _icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(_rideEssenceInfo.DataRideEssence.IconName);
            _icon.SetGray(!_isRideSummon);
            // Unsummoned essences always use the first grade object. Summoned ones use EssenceStar
            // minus one, so star 3 activates the third object, and a star of 0 or beyond the list
            // count leaves none active.
            var index = 1;

            if (_isRideSummon)
            {
                index = _rideEssenceInfo.DataRideEssence.EssenceStar;
            }

            index -= 1;
            
            for (var i = 0; i < _gradeObjects.Count; i++)
            {
                _gradeObjects[i].SetActive(i == index);
            }
            
            _enchantLevel.text = Logic.Ride.ConvertEchantLeveText(_rideEssenceInfo.DataRideEssence.EssenceEnchant);
            _maxLevel.SetActive(_rideEssenceInfo.IsMaxEnchantLevel);
            // The enchant label is filled either way but is only visible for summoned essences.
            _enchantLevel.gameObject.SetActive(_isRideSummon);
            // Each refresh hides the badge, and only UpdateEssenceBadge can show it again.
            _badgeEssence.SetBadge(BadgeState.Hide);
        }

        private void _Click()
        {
            if(null == _clickCallback)
                return;
                
            _clickCallback();
        }

        public void UpdateEssenceBadge()
        {
            if (null == _badgeEssence)
                return;
            _badgeEssence.SetBadge(_rideEssenceInfo.IsActiveBadge ? BadgeState.Always : BadgeState.Hide);
        }

        public void PlayGradeUpFx()
        {
            // Start is called directly here to build the effect if it does not exist yet.
            if (null == _gradeUpFx)
                Start();

            // An effect that is already showing is toggled off and on to restart it, and its
            // running hide timer is cancelled.
            if (_gradeUpFx.activeSelf)
            {
                var particle = _gradeUpFx.GetComponentInChildren<ParticleSystem>();
                _gradeUpFx.SetActive(false);
                _gradeUpFx.SetActive(true);
                
                if (_coroutine != null)
                {
                    StopCoroutine(_coroutine);
                    _coroutine = null;
                }
            }
            else
            {
                _gradeUpFx.SetActive(true);
            }

            // The effect is switched on before this check, so on an inactive object it is left on
            // without a scheduled hide.
            if (gameObject.activeSelf == false)
                return;

            _coroutine = StartCoroutine(_StopPlayGradeUpFx());
        }

        private IEnumerator _StopPlayGradeUpFx()
        {
            // Waits for the effect's duration, then hides it.
            yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_gradeUpFx));
            _gradeUpFx.SetActive(false);
        }
    }
}
