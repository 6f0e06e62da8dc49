/*
 * Drives one reward slot in the UI. SetInfo loads the icon and stores the reward parameter, reward
 * type and texts. The detail button opens an item view built from those stored values. The slot
 * also toggles completion and background states and plays a one-shot effect whose duration times
 * an optional callback. Effect names are set through SetFXName before ShowFXOne uses them.
 */
using UnityEngine;
using Shared;
using PO.UI;

namespace PO
{
    public class EventRewardSlot : MonoBehaviour
    {
        [SerializeField]
        private UITexture _texture_icon;
        [SerializeField]
        private GameObject _obj_highlight;
        [SerializeField]
        private GameObject _obj_complete;
        [SerializeField]
        private GameObject _detail_button;

        private string _fx_one_name = string.Empty;
        private string _fx_loop_name = string.Empty;
        private string _fx_loop_2_name = string.Empty;

        private string _icon_name = string.Empty;
        private string _reward_item_name = string.Empty;
        private string _reward_item_desc = string.Empty;

        [SerializeField]
        private UISprite _back;

        private int _param;
        private int _rewardType;

        private GameObject _fx_one;
        private GameObject _fx_loop;
        private GameObject _fx_loop_2;


        void Awake()
        {
            // Bound once in Awake, the handler reads _rewardType and _param at click time, so it
            // reflects whatever SetInfo stored last.
            ButtonHandler.Click(_detail_button, e => {
                _OnClickDetailBtn();
            });
        }
        
        public void SetInfo(int param, int reward_type, string icon_name, string item_name, string item_desc = null)
        {
            // The texture is reloaded only when the icon name differs from the last one loaded,
            // and the previous texture is unloaded first.
            if (_icon_name != icon_name)
            {
                ResourceManager.unloadTexture(_texture_icon.mainTexture);
                Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(icon_name);
                _texture_icon.mainTexture = tex;
                _icon_name = icon_name;
            }

            _SetParam(param);
            _SetCostType(reward_type);
            _SetRewardPackageName(item_name);
            _SetRewardPackageDesc(item_desc);
        }

        private void _SetParam(int param)
        {
            _param = param;
        }

        private void _SetCostType(int cost_type)
        {
            _rewardType = cost_type;
        }

        private void _SetRewardPackageName(string name)
        {
            _reward_item_name = name;
        }

        private void _SetRewardPackageDesc(string desc)
        {
            _reward_item_desc = desc;
        }

        private void _OnClickDetailBtn()
        {            
            // The stored reward type is cast to CostType and combined with _param to get the
            // currency type, and the view is shown for _param with a count of 1.
            ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_rewardType, _param), _param, 1, true);
        }

        public int GetRewardParam()
        {
            return _param;
        }

        public void SetSpriteBack(string sprite_name)
        {
            if(_back != null)
            {
                _back.spriteName = sprite_name;
            }
        }

        public void SetCompleted(bool isCompleted)
        {
            if (_obj_complete != null)
            {
                _obj_complete.SetActive(isCompleted);
            }
        }

        public void SetFXName(string fx_one_name, string fx_loop_name, string fx_loop_2_name = "")
        {
            _fx_one_name = fx_one_name;
            _fx_loop_name = fx_loop_name;
            _fx_loop_2_name = fx_loop_2_name;
        }

        /// <summary>
        /// Any earlier one-shot effect is destroyed before a new one is created under this
        /// transform. The callback runs when a timer set to the new effect's duration fires.
        /// </summary>
        public void ShowFXOne(int renderQueueOffset, System.Action callback = null, int sortingOrder = 0)
        {
            if (_fx_one != null)
            {
                Destroy(_fx_one);
            }

            _fx_one = (FXUIHelper.GetFxUI(_fx_one_name, this.transform, _texture_icon, sortingOrder, renderQueueOffset));
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fx_one), delegate()
            {
                if(callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Destroys both loop effects and the one-shot effect, skipping any that are unset.
        /// </summary>
        public void ClearFx()
        {
            _destroyLoopFx();
            if (_fx_one != null)
            {
                Destroy(_fx_one);
            }
        }

        private void _destroyLoopFx()
        {
            if (_fx_loop != null)
            {
                Destroy(_fx_loop);
            }

            if (_fx_loop_2 != null)
            {
                Destroy(_fx_loop_2);
            }
        }
    }
}
