/*
 * Draws one hero's slot in the hall of heroes. UpdateUI shows the sealed state for a level of 0 or
 * less. Otherwise it shows the level, optional bonus stats and an experience bar for the hero
 * fixed by _heroID. The bar reads the account's hero list, using the current hero's live data when
 * this slot's hero is the one in play, and switches to awakening progress once the level reaches
 * the row count of the experience table. Touching the slot reports _heroID through the static
 * OnSelectHeroSlot, and the level-up methods toggle images that share one effect object.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 영웅의 전당 영웅 슬롯
    /// </summary>
    public class HallOfHeroSlot : ManagedMonoBehaviour
    {
        #region constructors
        public HallOfHeroSlot()
            : base(UpdateType.None)
        { }

        #endregion constructors

        /// <summary>
        /// Shared by every slot: the assigned handler receives the hero ID of whichever slot is
        /// touched. While it is null, touches do nothing.
        /// </summary>
        public static Action<PParam3.PParamData_One._ID_Hero> OnSelectHeroSlot = null;

        [SerializeField] private UILabel _labelLevel = null;
        [SerializeField] private UILabel _labelName = null;
        [SerializeField] private GameObject _objBonusStatGroup;
        [SerializeField] private UILabel[] _labelBonusStatTitle = null;
        [SerializeField] private UILabel[] _labelBonusStatValue = null;
        [SerializeField] private UISprite _spriteSealed = null;
        [SerializeField] private UISprite _spriteSelected = null;

        [SerializeField] private UISlider _sliderExp = null; // exp 레벨에 따라 2색 경험치바를 사용해야해서 ProgressBar 사용 불가능
        [SerializeField] private UISprite _spriteForeground = null; // exp 색을 경험치 단계에 따라 변경하기 위해 선언
        [SerializeField] private UITexture _spriteLevelup_img_2;
        [SerializeField] private UITexture _spriteLevelup_img_1;
        [SerializeField] private UITexture _spriteAwakenLevelup_img;
        [SerializeField] private GameObject _objLevelupFX;

        /// <summary>
        /// Serialized, so each slot placed in a scene or prefab carries its own hero. This ID picks
        /// the hero list entry, drives the selection highlight and is the value reported on touch.
        /// </summary>
        [SerializeField] private PParam3.PParamData_One._ID_Hero _heroID = PParam3.PParamData_One._ID_Hero.H_Warrior;

        [SerializeField] private UITexture _tex_HeroImage = null;

        #region callbacks
        private void Awake()
        {
            // The level-up images get their localized texture before the touch handler is
            // registered.
            _InitTexture();
            ButtonHandler.Click(gameObject, _OnTouch).UseOffset = false;
        }

        #endregion callbacks

        /// <summary>
        /// 슬롯에 UI 정보를 갱신합니다.
        /// </summary>
        public void UpdateUI(int level, string name, PParam3.PParamData_One._ID_Hero selectedHeroID, Shared.HeroSimpleData2 mainAccountHeroData = null)
        {
            var expTable = PParam.Instance.GetAllData_ExpTable();
            // The table's row count serves as the top level. Levels at or above it are clamped
            // into heroL and get the top-level colors and the awakening bar.
            int maxHeroLevel = expTable.Count;

            if (0 < level)
            {
                _spriteSealed.gameObject.SetActive(false);

                int heroL = level;
                if(level >= maxHeroLevel)
                {
                    heroL = maxHeroLevel;
                }
                // Bonus stats need main account hero data, and HallOfHero.IsHallOfHeroBonusApplied
                // must accept the clamped level. The bonus row is then looked up by the main
                // hero's class and level, not by this slot's level.
                if(mainAccountHeroData != null && PO.Logic.HallOfHero.IsHallOfHeroBonusApplied(heroL))
                {
                    _objBonusStatGroup.gameObject.SetActive(true);

                    var data = PParam.FindData<int, PParam3.PParamData_One.Data_BonusStat>(
                                PParam.Instance.GetAllData_BonusStat(),
                                (v) => v.Class == mainAccountHeroData.PParamID && v.Level == mainAccountHeroData.Level);


                    // Only the first two label pairs are filled, from BonusStat01 and BonusStat02.
                    PParam3.PParamData_One.Data_StatInfo stat_info = PParam.Instance.GetData_StatInfo(data.BonusStat01);
                    _labelBonusStatTitle[0].text = StringTable.GetString(stat_info.Name);
                    _labelBonusStatValue[0].text = data.BonusStat01Value.ToString();

                    stat_info = PParam.Instance.GetData_StatInfo(data.BonusStat02);
                    _labelBonusStatTitle[1].text = StringTable.GetString(stat_info.Name);
                    _labelBonusStatValue[1].text = data.BonusStat02Value.ToString();

                    // The value color separates a slot below the top level from one at it.
                    if (heroL < maxHeroLevel)
                    {
                        Color targetcolor = Utility.hexToColor("64FD9a");
                        _labelBonusStatValue[0].color = targetcolor;
                        _labelBonusStatValue[1].color = targetcolor;
                    }
                    else
                    {
                        Color targetcolor = Utility.hexToColor("FF8150");
                        _labelBonusStatValue[0].color = targetcolor;
                        _labelBonusStatValue[1].color = targetcolor;
                    }


                }
                else
                {
                    _objBonusStatGroup.gameObject.SetActive(false);
                }
                
                string str = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                // The label shows the unclamped level, so a level above the table size is printed
                // as given.
                _labelLevel.text = string.Format(str, level);

                if (heroL < maxHeroLevel)
                {
                    _labelLevel.color = Utility.hexToColor("FFD984");
                }
                else
                {
                    _labelLevel.color = Utility.hexToColor("FF8150");
                }

                // Finds this slot's hero by _heroID in the account's current hero list.
                var selectHero = Singleton<Account>.Instance.CurrentHeroList.Find(v => v.PParamID == (int)_heroID);

                // When this slot's hero is the one in play, the top-level check and the exp come
                // from CurrentHeroData. Otherwise they come from the list entry.
                if(selectHero.PParamID == (int)Singleton<Account>.Instance.CurrentHeroID)
                {
                    if (Singleton<Account>.Instance.CurrentHeroData.Level >= expTable.Count)
                    {
                        // Awakening progress places the account's awaken exp between the awaken
                        // start and end exp from PO.Logic.Account.
                        float ratio = Singleton<Account>.Instance.AwakenData.AwakenExp - PO.Logic.Account.GetAwakenStartExp();
                        float divder = (PO.Logic.Account.GetAwakenEndExp() - PO.Logic.Account.GetAwakenStartExp());

                        _sliderExp.value = ratio / divder;
                        // 각성경험치바로
                        _spriteForeground.spriteName = "awaken_exp_bar";
                    }
                    else
                    {
                        // Progress within the level. If level 4 ends at 1000 and level 5 at 1500,
                        // a level 5 hero with 1200 exp gives 200 / 500 = 0.4.
                        float ratio = Singleton<Account>.Instance.CurrentHeroData.Exp - _GetStartExp(selectHero.Level);
                        float dinder = _GetEndExp(selectHero.Level) - _GetStartExp(selectHero.Level);

                        _sliderExp.value = ratio / dinder;
                        _spriteForeground.spriteName = "exp_bar";
                    }
                }
                else
                {
                    if (selectHero.Level >= expTable.Count)
                    {
                        float ratio = Singleton<Account>.Instance.AwakenData.AwakenExp - PO.Logic.Account.GetAwakenStartExp();
                        float divder = (PO.Logic.Account.GetAwakenEndExp() - PO.Logic.Account.GetAwakenStartExp());

                        _sliderExp.value = ratio / divder;
                        // 각성경험치바로
                        _spriteForeground.spriteName = "awaken_exp_bar";
                    }
                    else
                    {
                        float ratio = selectHero.Exp - _GetStartExp(selectHero.Level);
                        float dinder = _GetEndExp(selectHero.Level) - _GetStartExp(selectHero.Level);

                        _sliderExp.value = ratio / dinder;
                        _spriteForeground.spriteName = "exp_bar";
                    }
                }
                _sliderExp.gameObject.SetActive(true);
            }
            else
            {
                // At level 0 or less, the seal sprite and sealed text replace the bonus stats and
                // the bar.
                _spriteSealed.gameObject.SetActive(true);
                _objBonusStatGroup.gameObject.SetActive(false);
                _labelLevel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_HALLOFHERO_SEAL);
                _sliderExp.gameObject.SetActive(false);
            }

            // The highlight and the name are set in both states.
            _spriteSelected.gameObject.SetActive(_heroID == selectedHeroID);

            _labelName.text = name;
        }

        public void SetHeroTexture(Texture hero_illu_tex)
        {
            if (_tex_HeroImage != null)
                _tex_HeroImage.mainTexture = hero_illu_tex;
        }

        /// <summary>
        /// Hands the texture currently shown to ResourceManager.unloadTexture. Does nothing when no
        /// hero texture widget is assigned.
        /// </summary>
        public void ReleaseTexture()
        {
            if (_tex_HeroImage != null)
            {
                ResourceManager.unloadTexture(_tex_HeroImage.mainTexture);
            }
        }

        /// <summary>
        /// Exp at which a level starts. This is the table row of the level below, 0 for level 1 or
        /// lower, and -1 when that row is missing.
        /// </summary>
        private int _GetStartExp(int level)
        {
            int levelDown = level - 1;
            if (levelDown <= 0)
            {
                return 0;
            }

            var data = PParam.Instance.GetData_ExpTable(levelDown);
            if (data != null)
            {
                return data.Exp;
            }

            return -1;
        }

        /// <summary>
        /// Exp at which a level ends, read from its own table row, or -1 when the row is missing.
        /// </summary>
        private int _GetEndExp(int level)
        {
            var data = PParam.Instance.GetData_ExpTable(level);
            if (data != null)
            {
                return data.Exp;
            }

            return -1;
        }
        
        public PParam3.PParamData_One._ID_Hero getHeroID()
        {
            return _heroID;
        }

        private void _OnTouch(ButtonHandler touchButton)
        {
            if (OnSelectHeroSlot != null)
            {
                OnSelectHeroSlot(_heroID);
            }
        }

        /// <summary>
        /// Points the shared effect's RenderQueueModifier at the second level-up image. Calling
        /// this and SetAwakenLevelupActive in turn leaves the effect following whichever image was
        /// set last.
        /// </summary>
        public void SetLevelupActive(bool active)
        {
            _spriteLevelup_img_2.gameObject.SetActive(active);
            _spriteLevelup_img_1.gameObject.SetActive(active);
            _objLevelupFX.gameObject.SetActive(active);
            _objLevelupFX.GetComponent<RenderQueueModifier>().m_target = _spriteLevelup_img_2;
        }

        public void SetAwakenLevelupActive(bool active)
        {
            _spriteAwakenLevelup_img.gameObject.SetActive(active);
            _objLevelupFX.gameObject.SetActive(active);
            _objLevelupFX.GetComponent<RenderQueueModifier>().m_target = _spriteAwakenLevelup_img;
        }

        /// <summary>
        /// Hides every level-up image and the effect, whichever method turned them on.
        /// </summary>
        public void ClearLevelupEffect()
        {
            _spriteLevelup_img_2.gameObject.SetActive(false);
            _spriteLevelup_img_1.gameObject.SetActive(false);
            _spriteAwakenLevelup_img.gameObject.SetActive(false);

            _objLevelupFX.gameObject.SetActive(false);
        }

        /// <summary>
        /// Loads the same localized texture into all three level-up images. When no localized name
        /// is found, they keep their serialized textures.
        /// </summary>
        private void _InitTexture()
        {
            var locStr = Utility.GetResourceLocalizationString(757496);
            if (locStr != null)
            {
                _spriteAwakenLevelup_img.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(locStr);
                _spriteLevelup_img_1.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(locStr);
                _spriteLevelup_img_2.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(locStr);
            }
        }
    }
}
