/*
 * Shows one passive slot as an icon with an optional level label and a selection marker, and
 * reports taps. SetPassiveData stores the data and picks the look by PassiveState: a dimmed
 * default icon for NeedLevel or null data, otherwise the passive's own icon, with the level hidden
 * while selecting or shown against the max when upgrading. The click handler from Awake passes
 * whatever data is stored at tap time to the callback from SetTouchCallback.
 */
using PParam3;
using System;
using UnityEngine;

namespace PO.UI {
    /// <summary>
    /// Passive 패시브 리스트 표시용 
    /// </summary>
    public class PassiveInfoSlot : MonoBehaviour {

        [SerializeField]
        private UILabel _level;

        [SerializeField]
        private UITexture _icon;


        [SerializeField]
        private GameObject _selectGO;


        Shared.PassiveData _passiveData;
        Action<Shared.PassiveData> _touchCallback;

        void Awake() {
            // The callback is read at tap time, so it can be set before or after Awake; with none
            // set a tap does nothing.
            var handler = ButtonHandler.Click(gameObject, (e) => {

                if(_touchCallback != null) {
                    _touchCallback(_passiveData);
                }

            });

            handler.UseOffset = false;
        }

        /// <summary>
        /// PassiveCardSlot의 패시브 정보를 const 로 설정 해주는 것
        /// </summary>
        /// <param name="state">패시브의 상태 정보</param>
        /// <param name="passiveData">패시브 데이터 정보</param>
        public void SetPassiveData(PassiveState state, Shared.PassiveData passiveData) {

            // Stored before any branch, so a NeedLevel slot still passes this data on a tap.
            _passiveData = passiveData;

            if(state == PassiveState.NeedLevel) {
                //레벨 요구를 만족 하지 못 한 패시브
                _level.enabled = false;

                //default Icon 설정
                Texture newIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Menu/button_skill");
                if(newIconTexture != null) {
                    _icon.mainTexture = newIconTexture;
                    _icon.alpha = 0.4f;
                }
            }
            else {
                if(_passiveData == null) {
                    _level.enabled = false;

                    //default Icon 설정
                    Texture newIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Menu/button_skill");
                    if(newIconTexture != null) {
                        _icon.mainTexture = newIconTexture;
                        _icon.alpha = 0.4f;
                    }

                    return;
                }

                var info = PParam.Instance.GetData_Passive(_passiveData.ID);
                // Without a Passive table entry the method returns before touching icon or level,
                // so they keep what an earlier call set.
                if(info == null) {
                    return;
                }

                {
                    //Icon 설정
                    Texture newIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(info.Icon);
                    if(newIconTexture != null) {
                        _icon.mainTexture = newIconTexture;
                        _icon.alpha = 1f;
                    }
                }

                // States other than Selecting and Upgrade leave the level label's enabled flag as
                // it was.
                if(state == PassiveState.Selecting) {
                    _level.enabled = false;
                }
                else if(state == PassiveState.Upgrade) {
                    _level.enabled = true;

                    if(_passiveData.AddLevel > 0){
                        // Level is clamped to 0..MaxLevelup; e.g. Level 7, AddLevel 2, MaxLevelup
                        // 5 gives (5[00FF00]+2[-]/5) with the bonus in green.
                        _level.text = string.Format("({0}[00FF00]+{1}[-]/{2})", Mathf.Clamp(_passiveData.Level, 0, info.MaxLevelup), _passiveData.AddLevel, info.MaxLevelup);
                    }
                    else {
                        _level.text = string.Format("({0}/{1})", Mathf.Clamp(_passiveData.Level, 0, info.MaxLevelup), info.MaxLevelup);
                    }
                }
            }
        }

        public Shared.PassiveData GetPassiveData() {
            return _passiveData;
        }

        public void SetTouchCallback(Action<Shared.PassiveData> touchCallback) {
            _touchCallback = touchCallback;
        }

        public void SetSelect(bool select) {
            _selectGO.SetActive(select);
        }

        public bool IsSelected() {
            return _selectGO.activeSelf;
        }
    }
}
