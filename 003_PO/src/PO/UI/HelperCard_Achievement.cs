/*
 * Achievement card. Init stores the achievement's parameter id and writes the title, followed by a
 * string-table suffix, in the achievement colour. HelperInfoUpdate sets the description in every
 * case. Only for the Achieve state does it show the completed icon, activate the card and turn on
 * the main helper widget's achievement icon; any other state just logs an error.
 */
using UnityEngine;

namespace PO.UI
{
    public class HelperCard_Achievement : HelperCard
    {
        [SerializeField] private UISprite _stateIcon = null;
        [SerializeField] private UILabel labelTitle = null;
        [SerializeField] private UILabel labelDesciption = null;

        public UISprite StateIcon { get { return _stateIcon; } }

        private int _pparamId;

        public void Init(string title, int pparamId)
        {
            _pparamId = pparamId;
            // The title and the localized suffix are joined with one space.
            labelTitle.text = $"{title} {StringTable.GetString(38681)}";
            labelTitle.color = Constants.COLOR_ACHIEVEMENT;
        }

        public void HelperInfoUpdate(QuestState state, string desc)
        {
            labelDesciption.text = desc;

            if(state == QuestState.Achieve)
            {
                _stateIcon.spriteName = "Icon_Quest_complete";

                gameObject.SetActive(true);

                var mainUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigMainHelper>();
                mainUI.AchieveIcon.SetActive(true);
            }
            else
            {
                Logger.error("헬퍼아이콘, 표시 할수 없는 상태를 호출함");
            }
        }

        public int GetAchievementID()
        {
            // Returns the parameter id given to Init.
            return _pparamId;
        }
    }
}
