/*
 * Shows the awakening level with a fill bar and a percentage computed between the awaken start and
 * end exp. An out-of-range ratio triggers one hall of heroes request, and the response redraws the
 * widget. Two static flags, shared by every instance, limit this to a single request and a single
 * error log.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 영웅의 전당 각성 경험치
    /// </summary>
    public class WigHallOfHeroAwakenLevel : Widget
    {
        #region constructors

        public WigHallOfHeroAwakenLevel()
            : base(UpdateType.None)
        { }

        #endregion constructors

        /// <summary>
        /// Set when a refresh request has been sent, and cleared once a ratio falls back inside 0
        /// to 1.
        /// </summary>
        static bool _reqAwakenExp = false;
        /// <summary>
        /// Set after a response has been applied. The next out-of-range ratio after that logs an
        /// error and clears it.
        /// </summary>
        static bool _resAwakenExp = false;
        [SerializeField] private UISprite _spriteExpBar;
        [SerializeField] private UILabel _labelLevel;
        [SerializeField] private UILabel _labelOpenLevel;
        [SerializeField] private UILabel _labelExp;

        /// <summary>
        /// UI 갱신
        /// </summary>
        /// <param name="level"></param>
        /// <param name="exp"></param>
        public void UpdateUI(int level, long exp)
        {
            if (0 < level)
            {
                _labelOpenLevel.gameObject.SetActive(false);
                _labelLevel.gameObject.SetActive(true);
                _labelLevel.text = level.ToString();

                float temp = exp - Logic.Account.GetAwakenStartExp();
                float divider = Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp();
                float ratio = temp / divider;

                _ValidateExp(ref ratio);

                _spriteExpBar.fillAmount = ratio;

                // Truncates to two decimals instead of rounding: 0.123456 becomes 12.34 and is
                // shown as 12.34%.
                ratio = (float)System.Math.Truncate((double)(ratio * 10000f)) / 100f;
                _labelExp.text = string.Format("{0:F2}%", ratio);
            }
            else
            {
                // Level 0 or less shows the open-level label with an empty bar.
                _labelOpenLevel.gameObject.SetActive(true);
                _labelLevel.gameObject.SetActive(false);
                _spriteExpBar.fillAmount = 0;
                _labelExp.text = "0.00%";
            }
        }

        private void _ValidateExp(ref float ratio)
        {
            // On the first out-of-range value, fresh data is requested and 0 is drawn in the
            // meantime. The callback redraws before setting _resAwakenExp, so a still-bad server
            // value is logged on the following call, not during that redraw. Once a request has
            // been made, the ratio is left as it is.
            if (ratio > 1f)
            {
                if (_reqAwakenExp == false)
                {
                    Logic.HallOfHero.ReqHollOfHeros(
                        (data) =>
                        {
                            UpdateUI(data.AwakenLevel, data.AwakenExp);
                            _resAwakenExp = true;
                        }
                    );
                    ratio = 0;
                    _reqAwakenExp = true;
                }
                else
                {
                    if (_resAwakenExp == true)
                    {
                        Logger.error("각성경험치가 100%가 넘었다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                        _resAwakenExp = false;
                    }
                }
            }
            else if(ratio < 0)
            {
                if (_reqAwakenExp == false)
                {
                    Logic.HallOfHero.ReqHollOfHeros(
                        (data) =>
                        {
                            UpdateUI(data.AwakenLevel, data.AwakenExp);
                            _resAwakenExp = true;
                        }
                    );
                    ratio = 0;
                    _reqAwakenExp = true;
                }
                else
                {
                    if (_resAwakenExp == true)
                    {
                        Logger.error("각성경험치가 마이너스가 나왔다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                        _resAwakenExp = false;
                    }
                }
            }
            else
            {
                _reqAwakenExp = false;
                _resAwakenExp = false;
            }
        }

    }
}
