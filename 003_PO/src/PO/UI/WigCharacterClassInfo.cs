/*
 * Shows a hero class's description, difficulty and talent, plus a row of skill buttons. Awake
 * makes each button report its index through the static OnClickHeroSkill, which CharacterSelectUI
 * points at MotionButtonClicked. Init shows the widget, fills the labels with string-table formats
 * and loads each button's skill icon from the hero's data.
 */
using PParam3;
using UnityEngine;

namespace PO.UI
{
    class WigCharacterClassInfo : Widget
    {
        public WigCharacterClassInfo() : base(UpdateType.None)
        {

        }

        [SerializeField] UILabel _lblDesc;
        [SerializeField] UILabel _lblDifficuty;
        [SerializeField] UILabel _lblTalent;

        [SerializeField] GameObject[] _listBtnSkill;

        public static System.Action<int> OnClickHeroSkill;

        protected override void Awake()
        {
            base.Awake();

            for (int i = 0; i < _listBtnSkill.Length; ++i)
            {
                // The copy gives each click handler its own index; the shared loop variable would
                // hold the array length by the time any button is clicked.
                int idx = i;

                ButtonHandler.Click(_listBtnSkill[i], (x) =>
                {
                    if (OnClickHeroSkill != null)
                        OnClickHeroSkill(idx);
                });
            }
        }

        public void Init(PParamData_One._ID_Hero hero_id, string movieName, string desc, string difficulty, string talent)
        {
            gameObject.SetActive(true);
            _lblDesc.text = desc;
            _lblDifficuty.text = string.Format(StringTable.GetString(192733), difficulty);
            _lblTalent.text = string.Format(StringTable.GetString(192734), talent);

            var heroData = PParam.Instance.GetData_Hero((int)hero_id);
            for (int i = 0; i < _listBtnSkill.Length; ++i)
            {
                // The skill id is read by reflection from the hero data field named LobbySkill_0
                // plus the button number counted from 1. Button 0 reads LobbySkill_01 and button 2
                // reads LobbySkill_03, so the hero data needs one such field per button.
                var skillId = (int)heroData.GetType().GetField(string.Format("LobbySkill_0{0}", i+1)).GetValue(heroData);
                var data = PParam.Instance.GetData_Skill(skillId);
                (_listBtnSkill[i].GetComponentInChildren<UITexture>()).mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(data.Icon);
            }
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
