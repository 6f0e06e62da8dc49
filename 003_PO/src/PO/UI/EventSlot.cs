/*
 * A tappable reward slot that shows a frame, icon, amount and name for one currency or item, and
 * plays UI effects over it. SetInfo stores the currency type, param and amount and redraws the
 * slot; the getters return those values. A tap does one of two things. If the slot is marked
 * current, it reports Index through the touch callback. Otherwise it opens a simple item view.
 * SetFXName must supply the effect names before ShowFXLoop or ShowFXOne. Loop effects are anchored
 * on the back sprite and the one-shot effect on the icon texture.
 */
using System;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
    internal class EventSlot : MonoBehaviour
    {
        [SerializeField] private UISprite _sprite_frame;

        [SerializeField] private UILabel _label_amount;

        [SerializeField] private UITexture _texture_icon;

        [SerializeField] private GameObject _obj_highlight;

        [SerializeField] private GameObject _obj_complete;

        [SerializeField] private UILabel _label_time;

        [SerializeField] private UILabel _label_name;

        [SerializeField] private UISprite _back;

        /// <summary>
        /// Effect prefab names set by SetFXName; an empty _fx_loop_2_name means ShowFXLoop creates
        /// no second loop.
        /// </summary>
        private string _fx_one_name = string.Empty;
        private string _fx_loop_name = string.Empty;
        private string _fx_loop_2_name = string.Empty;
        /// <summary>
        /// Name of the icon currently loaded into _texture_icon, compared in SetInfo so an
        /// unchanged icon is not reloaded.
        /// </summary>
        private string _icon_name = string.Empty;

        /// <summary>
        /// True while the slot waits for its touch to be reported; a report clears it, so the
        /// callback fires once per SetCurrent(true).
        /// </summary>
        private bool _current;
        private CurrencyType _currencyType;
        private int _param;
        private int _amount;

        private Action<int> _touchCallback;

        private GameObject _fx_one;
        private GameObject _fx_loop;
        private GameObject _fx_loop_2;

        /// <summary>
        /// Slot position, set by the owner and passed back unchanged through the touch callback.
        /// </summary>
        public int Index { get; set; }

        private void Awake()
        {
            ButtonHandler.Click(gameObject, _ =>
            {
                // A current slot with no callback does nothing on tap and stays current.
                if (_current)
                {
                    if (_touchCallback != null)
                    {
                        _touchCallback.Invoke(Index);
                        _current = false;
                    }
                }
                else
                {
                    if (_currencyType != CurrencyType.None) 
                        ItemHelper.ShowSimpleView(_currencyType, _param, _amount);
                }
            }).UseOffset = false;
        }

        /// <summary>
        /// Only the one-shot effect is destroyed here; loop effects stay until Clear, HideFXLoop,
        /// SetInfo or ShowFXLoop removes them.
        /// </summary>
        private void OnDisable()
        {
            if (_fx_one != null)
                Destroy(_fx_one);
        }

        public void SetInfo(CurrencyType costType, int param, int amount)
        {
            // Loop effects belong to the previous content, so they are removed before the slot is
            // refilled.
            _destroyLoopFx();
            _currencyType = costType;
            _param = param;
            _amount = amount;

            // Grade stays 1 for non-item currencies and for unknown item ids, so the frame falls
            // back to "window_slot_1"; an item of grade 3 gives "window_slot_3".
            var grade = 1;
            var strIconName = string.Empty;
            var strItemName = string.Empty;
            if (costType == CurrencyType.Item)
            {
                var pItem = PParam.Instance.GetData_Item(param);
                if (pItem != null)
                {
                    grade = pItem.Grade;
                    strIconName = pItem.IconName;
                    strItemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, param);
                }
            }
            else
            {
                var pItem = CurrencyContainer.GetCostTypeInfo(costType);
                if (pItem != null)
                {
                    strIconName = pItem.Icon;
                    strItemName = StringTable.GetString(pItem.Name);
                }
            }
            
            _sprite_frame.spriteName = $"window_slot_{grade}";
            // The old texture is unloaded before the new icon is loaded. This happens only when
            // the icon name changed since the last SetInfo or Disappear.
            if (_icon_name != strIconName)
            {
                ResourceManager.unloadTexture(_texture_icon.mainTexture);
                
                var ic = SingletonMB<ResourceManager>.Instance.GetIcon(strIconName);
                _texture_icon.mainTexture = ic;
                _icon_name = strIconName;
            }

            // Re-enabled on every SetInfo, undoing any earlier ActiveAmount(false).
            _label_amount.enabled = true;
            _label_amount.text = amount.ToString();

            if (_label_name != null)
            {
                _label_name.text = strItemName;
            }
        }

        public void SetTime(string time)
        {
            if (_label_time != null)
            {
                _label_time.text = time;
            }
        }

        public void SetHighlight(bool show)
        {
            if (_obj_highlight != null)
            {
                _obj_highlight.SetActive(show);
            }
        }

        public void SetCompleted(bool completed)
        {
            if (_obj_complete != null) _obj_complete.SetActive(completed);
        }

        public void SetCurrent(bool current)
        {
            _current = current;
        }

        public bool GetCurrent()
        {
            return _current;
        }

        public void SetSpriteBack(string sprite_name)
        {
            if (_back != null)
            {
                _back.spriteName = sprite_name;
            }
        }

        public void ActiveAmount(bool active)
        {
            if (_label_amount != null)
            {
                _label_amount.enabled = active;
            }
        }

        public void SetTouchCallback(Action<int> callback)
        {
            _touchCallback = callback;
        }

        public void SetFXName(string fx_one_name, string fx_loop_name, string fx_loop_2_name = "")
        {
            _fx_one_name = fx_one_name;
            _fx_loop_name = fx_loop_name;
            _fx_loop_2_name = fx_loop_2_name;
        }

        /// <summary>
        /// Any running loops are destroyed first, so repeated calls never stack effects; each loop
        /// gets its own render queue offset.
        /// </summary>
        public void ShowFXLoop(int loop_fx_renderQueueOffset, int loop_2_fx_renderQueueOffset=0)
        {
            _destroyLoopFx();
            
            _fx_loop = FXUIHelper.GetFxUI(_fx_loop_name, transform, _back, 0, loop_fx_renderQueueOffset);
            
            if (_fx_loop_2_name != string.Empty)
                _fx_loop_2 = FXUIHelper.GetFxUI(_fx_loop_2_name, transform, _back, 0, loop_2_fx_renderQueueOffset);
        }

        public void HideFXLoop()
        {
            _destroyLoopFx();
        }

        /// <summary>
        /// Replaces any previous one-shot effect. The shared CoroutineDelegate timer runs for the
        /// effect's duration before invoking callback. The effect object itself is not destroyed by
        /// the timer.
        /// </summary>
        public void ShowFXOne(int renderQueueOffset, Action callback = null, int sortingOrder = 0)
        {
            if (_fx_one != null)
                Destroy(_fx_one);

            _fx_one = FXUIHelper.GetFxUI(_fx_one_name, transform, _texture_icon, sortingOrder, renderQueueOffset);
            var duration = Utility.GetFXDuration(_fx_one);
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(duration, () =>
            {
                callback?.Invoke();
            });
        }

        public void Clear()
        {
            _destroyLoopFx();
            if (_fx_one != null) Destroy(_fx_one);
        }

        /// <summary>
        /// Resetting _icon_name forces the next SetInfo to load the icon again, even when its name
        /// is the same, because the texture is unloaded here.
        /// </summary>
        public void Disappear()
        {
            Clear();
            _icon_name = string.Empty;
            ResourceManager.unloadTexture(_texture_icon.mainTexture);
        }

        public CurrencyType GetCurrencyType()
        {
            return _currencyType;
        }

        public int GetParam()
        {
            return _param;
        }

        public int GetAmount()
        {
            return _amount;
        }

        private void _destroyLoopFx()
        {
            if (_fx_loop != null) Destroy(_fx_loop);
            if (_fx_loop_2 != null) Destroy(_fx_loop_2);
        }
    }
}
