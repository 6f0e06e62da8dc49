/*
 * Fills and shows a hero's expedition info popup. SetInfo reads the hero's static table row and
 * the account's copy of that hero, then writes the portrait, name, role label, level, and the
 * expedition passive and active skill icons and descriptions. Both buttons only deactivate the
 * GameObject, so the same instance is reused, and SetInfo must run again before it is shown for
 * another hero.
 */
using PO;
using UnityEngine;
using PParamData_One = PParam3.PParamData_One;

namespace PO.UI
{
    public class WigExpeditionInfo : MonoBehaviour
    {
        #region SERIALIZED_FIELD

        [SerializeField]
        GameObject _objBtnOK;

        [SerializeField]
        GameObject _objBtnClose;

        [SerializeField]
        UITexture Portrait;

        [SerializeField]
        UILabel Level;

        [SerializeField]
        UILabel Name;

        [SerializeField]
        UILabel Ability;

        [SerializeField]
        UITexture AbilityPassiveIcon;

        [SerializeField]
        UITexture AbilityActiveIcon;

        [SerializeField]
        UILabel AbilityPassiveDesc;

        [SerializeField]
        UILabel AbilityActiveDesc;
        #endregion SERIALIZED_FIELD


        private void Awake()
        {
            // OK and close share one handler; neither sends anything, they only hide the popup.
            ButtonHandler.Click(_objBtnOK, _Close);
            ButtonHandler.Click(_objBtnClose, _Close);
        }

        void _Close(ButtonHandler e)
        {
            gameObject.SetActive(false);
        }

        public void SetInfo(PParamData_One._ID_Hero touchHeroId)
        {
            // Two sources are combined here: the static hero row supplies the expedition skill
            // IDs, while the account's hero list supplies the second class, name and level of the
            // owned hero.
            PParamData_One.Data_Hero data_hero = PParam.Instance.GetData_Hero((int)touchHeroId);
            var heroData = Singleton<Account>.Instance.CurrentHeroList.Find(v => v.PParamID == (int)touchHeroId);

            var resource_path = Logic.Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)heroData.PParamID, heroData.SecondClassID);
            Portrait.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(resource_path);
            Name.text = heroData.HeroName;
            Ability.text = _GetAbilityName((PParamData_One._ID_Hero)heroData.PParamID);
            // The shown level is base level plus beyond level; e.g. Level 50 and BeyondLevel 3
            // display "53".
            Level.text = (heroData.Level + heroData.BeyondLevel).ToString();

            // When a skill ID has no table row, the icon and text are cleared rather than left as
            // they were, so values from the previously shown hero do not linger.
            var skillPassiveData = PParam.Instance.GetData_Skill(data_hero.Expedition_Skill_Passive);
            if (skillPassiveData != null)
            {
                var icon = SingletonMB<ResourceManager>.Instance.GetIcon(skillPassiveData.Icon);
                AbilityPassiveIcon.mainTexture = icon;
                AbilityPassiveDesc.text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, skillPassiveData.ID);
            }
            else
            {
                AbilityPassiveIcon.mainTexture = null;
                AbilityPassiveDesc.text = "";
            }

            var skillActiveData = PParam.Instance.GetData_Skill(data_hero.Expedition_Skill_Active);
            if (skillActiveData != null)
            {
                var icon = SingletonMB<ResourceManager>.Instance.GetIcon(skillActiveData.Icon);
                AbilityActiveIcon.mainTexture = icon;
                AbilityActiveDesc.text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, skillActiveData.ID);
            }
            else
            {
                AbilityActiveIcon.mainTexture = null;
                AbilityActiveDesc.text = "";
            }
        }

        /// <summary>
        /// Maps the four base hero types to a role label text; any other ID gives an empty label.
        /// </summary>
        string _GetAbilityName(PParamData_One._ID_Hero heroId)
        {
            switch (heroId)
            {
                case PParamData_One._ID_Hero.H_Warrior:
                    return StringTable.GetString(PParamData_One._ID_TextTable.T_RVR_OCCUPY_CLASS_TANKER);
                case PParamData_One._ID_Hero.H_Assassin:
                    return StringTable.GetString(PParamData_One._ID_TextTable.T_RVR_OCCUPY_CLASS_ATTACKER);
                case PParamData_One._ID_Hero.H_Mage:
                    return StringTable.GetString(PParamData_One._ID_TextTable.T_RVR_OCCUPY_CLASS_HEALER);
                case PParamData_One._ID_Hero.H_Gunslinger:
                    return StringTable.GetString(PParamData_One._ID_TextTable.T_RVR_OCCUPY_CLASS_SUPPORTER);
                default:
                    return "";
            }
        }
    }
}
