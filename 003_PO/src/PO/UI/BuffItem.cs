/*
 * Displays one buff or debuff icon with its remaining time, shown either as a text label or as a
 * fill sprite, depending on the showTime flag given at setup. SetBuff or SetRankerBuff fills in
 * the icon and background, and SetTime starts the countdown. Each frame, update reduces the
 * remaining time and refreshes the active display; in sprite mode it also blinks the item during
 * the last three seconds. When time runs out, the item reports its buff ID through the destroy
 * callback, clears itself and deactivates its GameObject. A tap reports the current buff ID
 * through the touch callback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class BuffItem : ManagedMonoBehaviour
    {
        /// <summary>
        /// Zero means no buff is assigned, and update then does nothing.
        /// </summary>
        public                  int     _buffID   { get; private set; }
        [SerializeField] private UITexture _icon;
        [SerializeField] private UILabel   _labelTime;
        [SerializeField] private UISprite  _spriteTime;
        [SerializeField] private UISprite  _spriteBG;
        [SerializeField]  private GameObject      _item;
        private       Action<int>         _touchCallback;
        private       Action<int>         _destroyCallback;
        private       float               _remainTime;
        /// <summary>
        /// Total duration. Zero marks a buff without a countdown, which update never expires and
        /// whose displays stay empty.
        /// </summary>
        private       float               _coolTime;
        private       bool                _showTime;
        /// <summary>
        /// Time since the last blink toggle.
        /// </summary>
        private       float               _flesh;

        private Color _hourColor    = Utility.hexToColor("94ff97");
        private Color _minuteColor  = Utility.hexToColor("ffffff");
        private Color _etcColor     = Utility.hexToColor("fc9c9a");

        private bool _itemActive = true;
        private string _iconName = string.Empty;

        public BuffItem() : base(UpdateType.Update)
        {

        }

        // Use this for initialization
        void Awake()
        {
            // The lambda reads _buffID at tap time, so it reports the buff set at that moment, not
            // the one present at Awake.
            var v = ButtonHandler.Click(gameObject, e => {
                if (_touchCallback != null)
                {
                    _touchCallback(_buffID);
                }
            } );
            v.UseOffset = false;
            v.UseSound = false;
        }

        public void SetBaseDepth(int baseDepth)
        {
            // Adds to the current depths rather than setting them, so two calls with 10 raise
            // every depth by 20.
            _icon.depth += baseDepth;
            _labelTime.depth += baseDepth;
            _spriteTime.depth += baseDepth;
            _spriteBG.depth += baseDepth;
        }

        // Update is called once per frame
        public override void update(float elapsed_time)
        {
            if (_buffID == 0)
            {
                return;
            }

            if (_coolTime == 0f)
            {
                return;
            }

            // This check runs before the decrement, so expiry is handled on the frame after the
            // remaining time reaches zero.
            if (_remainTime <= 0f)
            {
                if (_destroyCallback != null)
                {
                    _destroyCallback(_buffID);
                }
                _buffID = 0;
                _coolTime = 0f;
                this.gameObject.SetActive(false);
                return;
            }

            _remainTime -= elapsed_time;

            // In label mode the method returns here, so the blinking below happens only in sprite
            // mode.
            if (_showTime)
            {
                _setTimeLabel(_remainTime, _coolTime);
                return;
            }
            else
            {
                _setTimeSprite(_remainTime, _coolTime);
            }

            if (_item == null)
            {
                return;
            }

            // Blink phases: visible for 0.2 seconds, then hidden for 0.1 seconds, repeating while
            // under three seconds remain.
            if (_remainTime < 3f)
            {
                _flesh += elapsed_time;
                var interverTime = _itemActive ? 0.2f : 0.1f;
                if (_flesh >= interverTime)
                {
                    _itemActive = !_itemActive;
                    _item.SetActive(_itemActive);
                    _flesh = 0f;
                }
            }
        }

        public void SetBuff(PParam3.PParamData_One._ID_Skill parentsId, 
            string iconName, 
            PParam3.PParamData_One.BuffCase buffCase, 
            bool showTime = false)
        {
            // The skill ID becomes the buff ID that both callbacks report.
            _buffID = (int)parentsId;
            _showTime = showTime;
            // Shows the item again, since blinking may have left it hidden.
            _item.SetActive(true);
            _labelTime.enabled = showTime;
            _spriteTime.enabled = !showTime;

            // Fetches the icon texture only when the name differs from the one already shown.
            if (_iconName != iconName)
            {
                var iconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
                _icon.mainTexture = iconTexture;
                _iconName = iconName;
            }

            var spriteName = _buffCaseToBG(buffCase);
            if (_spriteBG != null)
            {
                //  Player에게 걸린 스킬이펙트가 팀컨디션 관련이면, 팀컨디션 스프라이트로 바꿔준다.
                var skill_data = PParam.Instance.GetData_Skill((int) parentsId);
                // Without skill data, the background chosen from the buff case is kept.
                if (skill_data != null)
                {
                    //  ExtraType.Team_Condition
                    if (skill_data.Type == 10)
                    {
                        spriteName = "buff_bg_2";
                        _spriteTime.enabled = false;
                    }
                    else
                    {
                        _spriteTime.enabled = !showTime;
                    }
                }
                _spriteBG.spriteName = spriteName;
            }
        }
        
        public void SetRankerBuff(PParam3.PParamData_One.Data_RankerBuff rankerHeroBuffData, bool showTime)
        {
            _buffID = rankerHeroBuffData.ID;
            _showTime = showTime;
            _item.SetActive(true);
            _labelTime.enabled = showTime;
            _spriteTime.enabled = !showTime;

            string iconName = rankerHeroBuffData.Buff_Icon;
            if (_iconName != iconName)
            {
                var iconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
                _icon.mainTexture = iconTexture;
                _iconName = iconName;
            }
            
            // The ranker data stores the case as a number, which is cast to BuffCase here.
            string spriteName = _buffCaseToBG((PParam3.PParamData_One.BuffCase)rankerHeroBuffData.Buff_Case);
            if (_spriteBG != null)
            {
                _spriteTime.enabled = !showTime;
                _spriteBG.spriteName = spriteName;
            }
        }

        /// <summary>
        /// Refreshes both displays once. Each helper returns early in the mode it does not serve,
        /// so only the active one changes.
        /// </summary>
        public void SetTime( float time, float coolTime )
        {
            _remainTime = time;
            _coolTime = coolTime;
            _setTimeLabel(time, coolTime);
            _setTimeSprite(time, coolTime);
        }

        public void SetTouchCallback(Action<int> callback)
        {
            _touchCallback = callback;
        }

        public void SetDestroyCallback(Action<int> callback)
        {
            _destroyCallback = callback;
        }

        public float GetBuffRemainTime()
        {
            return _remainTime;
        }

        private void _setTimeLabel(float time, float coolTime)
        {
            if (!_showTime)
            {
                return;
            }

            if (coolTime == 0f)
            {
                _labelTime.text = "";
                return;
            }

            // Examples: 4000 seconds is 1 h 6 m 40 s and takes the hour branch. 75 seconds takes
            // the minute branch. 42.7 seconds shows 42 followed by the localized seconds text.
            var timeSpan = TimeSpan.FromSeconds(time);

            if (timeSpan.Hours > 0)
            {
                _labelTime.color = _hourColor;
                _labelTime.text = Utility.GetTimeToString_Short(timeSpan);
                return;
            }

            if (timeSpan.Minutes > 0)
            {
                _labelTime.color = _minuteColor;
                _labelTime.text = Utility.GetTimeToString_Short(timeSpan);
                return;
            }
            
            _labelTime.color = _etcColor;
            _labelTime.text = timeSpan.Seconds + StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_SECOND);
        }

        private void _setTimeSprite(float remainTime, float coolTime)
        {
            if (_showTime)
            {
                return;
            }

            if (coolTime == 0f)
            {
                _spriteTime.fillAmount = 0f;
                return;
            }

            // Fills with the elapsed fraction: a cool time of 10 with 4 remaining gives (10 - 4) /
            // 10 = 0.6.
            _spriteTime.fillAmount = (coolTime - remainTime) / coolTime;
        }
        
        private string _buffCaseToBG(PParam3.PParamData_One.BuffCase type)
        {
            switch( type )
            {
                case PParam3.PParamData_One.BuffCase.BC_STAT_Decrease:
                case PParam3.PParamData_One.BuffCase.BC_TAUNTED:
                    return "debuff_bg_1";
                case PParam3.PParamData_One.BuffCase.BC_Stun:
                case PParam3.PParamData_One.BuffCase.BC_KnockDown:
                case PParam3.PParamData_One.BuffCase.BC_KnockBackDown:
                case PParam3.PParamData_One.BuffCase.BC_KnockBack:
                case PParam3.PParamData_One.BuffCase.BC_Pulling:
                case PParam3.PParamData_One.BuffCase.BC_Push:
                case PParam3.PParamData_One.BuffCase.BC_Statue:
                    return "debuff_bg_3";
                case PParam3.PParamData_One.BuffCase.BC_DoT:
                case PParam3.PParamData_One.BuffCase.BC_Flee:
                    return "debuff_bg_2";
                default:
                    return "buff_bg_1";
            }
        }
    }
}
