/*
 * Drives the main hero's portrait HUD: face texture, level or awakening level, battle power,
 * animated HP bar with text, party leader tag, hot-time buff icon and a collapsible buff list.
 * Awake wires the buff toggle, a face click that opens the hero menu for the account's current
 * hero, and a face long press that opens the bag. InitHeroInfo fills everything from a HeroRef,
 * and the other public methods each refresh one part afterwards. The buff list's open state is
 * mirrored by the flip of the toggle sprite through _setBuffButton, including when the list closes
 * itself.
 */
using Shared;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigHeroPortrait : Widget
    {
        [SerializeField] private UITexture textureHeroFace;
        [SerializeField] private UISprite _spriteAwakenEdge;
        [SerializeField] private UISprite _spriteIcon;
        [SerializeField] private UILabel labelHeroLV;
        [SerializeField] private UILabel labelHeroBattlePower;
        [SerializeField] private UISprite _hpBar;
        [SerializeField] private UISprite _hpBar_Ani;
        [SerializeField] private UILabel labelHeroHP;
        [SerializeField] private UISprite _spritePartyLeaderTag;
        [SerializeField] private UISprite _spriteHotTimeBuffIcon;
        [SerializeField] private GameObject _btnAllBuff;
        [SerializeField] private UISprite _spriteBuffBtn;
        [SerializeField] private UILabel _labelBuffCnt;
        [SerializeField] private BuffListUI _buffList;
        public const string PrefabName = "UIPrefab_WigHeroPortrait";

        /// <summary>
        /// Formatted max HP, rebuilt only when ModifyHpBar sees a different max value.
        /// </summary>
        private string _maxHP_string;
        private SpriteHPAnimation _hpAnimation = new SpriteHPAnimation();
        /// <summary>
        /// The -1 sentinels make the first ModifyHpBar call always differ, so the label is written
        /// at least once.
        /// </summary>
        private long _old_currentHp = -1;
        private long _old_maxHp = -1;

        public WigHeroPortrait() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnAllBuff, _OnTouchBuffList);
            // The count label stays empty until RefreshBuff reports at least one buff.
            _labelBuffCnt.text = "";

            // If the list closes by its own means, the toggle arrow is turned back to the closed
            // orientation.
            _buffList.SetCloseCallback(() =>
            {
                _setBuffButton(false);
            });
            // The list starts collapsed while its toggle button stays visible.
            _buffList.HideAllBuff();
            _btnAllBuff.SetActive(true);

            //우선 초상화 부분만 이벤트 처리한다.
            ButtonHandler handler =ButtonHandler.Click(textureHeroFace.gameObject, (_) =>
            {
                PO.Logic.RefreshUI.OtherHeroMenu(Singleton<Account>.Instance.CurrentHeroData.HIDX, Singleton<Account>.Instance.CurrentHeroData.HeroName, textureHeroFace.transform.position,
                    OtherHeroMenu.Pivot.LeftUp, true);
            });
            // Tapping the face gives no press offset and plays no sound.
            handler.UseOffset = false;
            handler.UseSound = false;
            // A long press on the same face texture opens the bag instead of the hero menu.
            ButtonHandler.LongPress(textureHeroFace.gameObject, _ => _OpenBagByPress(), "");
        }

        public void InitHeroInfo(HeroRef heroUnit)
        {
            // The portrait name comes from the account's current hero id and second class, while
            // battle power, HP and level below come from heroUnit.
            string heroFace = Logic.Heroes.GetHeroPortraitIconName(Singleton<Account>.Instance.CurrentHeroID, Singleton<Account>.Instance.CurrentHeroData.SecondClassID);
            Texture2D iconImage = SingletonMB<ResourceManager>.Instance.GetIcon(heroFace);
            Texture texture = iconImage;
            if(texture != null)
            {
                textureHeroFace.mainTexture = texture;
                textureHeroFace.enabled = true;
            }
            else
            {
                // A missing icon only hides the face and logs an error; the other fields are still
                // filled.
                textureHeroFace.enabled = false;
                Logger.error("내 영웅의 초상화 텍스처를 로드하는데 실패했다.");
            }
            Hero baseData = heroUnit.get();
            
            SetBattlePower(baseData.GetBattlePower());

            // Reset comes before InitHP so that animation state from an earlier hero does not
            // carry over to the new bar.
            _hpAnimation.Reset();
            _hpAnimation.InitHP(_hpBar, _hpBar_Ani, baseData.getHP(), baseData.getMaxHP());

            refreshLevel(heroUnit);
            _UpdateAwakenEdge(heroUnit);
        }

        private void _UpdateAwakenEdge(HeroRef heroUnit)
        {
            // Awakened means at or above the max hero level, the same test that refreshLevel uses
            // for its label.
            bool isAwaken = heroUnit.get().getLevel() >= PO.Logic.Account.GetHeroMaxLevel();
            _spriteAwakenEdge.gameObject.SetActive(isAwaken);
        }

        public void UpdateHotTimeState()
        {
            PO.Buff.Manager buffManager = SingletonMB<World>.Instance.getMainHero().get().getBuffManager();

            PO.Buff.Base expBuff = buffManager.getBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
            PO.Buff.Base goldBuff = buffManager.getBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_GoldBoost);
            // A hot-time buff counts only if the manager has it and it is not deactivated.
            bool isExp = expBuff != null && expBuff.IsDeactivated == false;
            bool isGold = goldBuff != null && goldBuff.IsDeactivated == false;
            bool active = isExp || isGold;
            _spriteHotTimeBuffIcon.gameObject.SetActive(active);
            // With neither buff the icon is hidden, and its sprite name is left as it was.
            if (active == false)
            {
                return;
            }
            // Both buffs use the combined sprite, and a single buff uses its own sprite.
            if(isExp && isGold)
            {
                _spriteHotTimeBuffIcon.spriteName = "portrait_event_buff_both";
            }
            else if(isExp)
            {
                _spriteHotTimeBuffIcon.spriteName = "portrait_event_exp";
            }
            else if(isGold)
            {
                _spriteHotTimeBuffIcon.spriteName = "portrait_event_gold";
            }
            // The sprites can differ in size, so the widget is resized to the chosen sprite.
            _spriteHotTimeBuffIcon.MakePixelPerfect();
        }
        
        public void refreshLevel(HeroRef heroUnit)
        {
            int level = heroUnit.get().getLevel();
            int maxLevel = PO.Logic.Account.GetHeroMaxLevel();
            // At or above max level the label shows the account's awakening level in blue instead
            // of the hero level; below it shows the plain level in a pale color and hides the
            // icon.
            if(level >= maxLevel)
            {
                labelHeroLV.text = Singleton<Account>.Instance.AwakenData.AwakenLevel.ToString();
                labelHeroLV.color = Utility.hexToColor("02C1FF");
                
                // Turning the icon off and then on again reruns OnDisable/OnEnable on its
                // components even if it was already active.
                _spriteIcon.gameObject.SetActive(false);
                _spriteIcon.gameObject.SetActive(true);
            }
            else
            {
                labelHeroLV.text = level.ToString();
                labelHeroLV.color = Utility.hexToColor("ECEAC1");

                _spriteIcon.gameObject.SetActive(false);
            }
            _UpdateAwakenEdge(heroUnit);

            Dictionary<int, PParam3.PParamData_One.Data_ExpTable> pparamData = PParam.Instance.GetAllData_ExpTable();
            int nextLevelExp = pparamData.Count;
        }

        public void ModifyHpBar(long currentHP, long maxHP)
        {
            // Target fill ratio; with maxHP 0 the float division yields infinity or NaN instead of
            // throwing.
            float prev_filledAmount = (float)currentHP / maxHP;
            // It also reruns while the animated bar has not reached the target ratio, so repeated
            // calls keep the text following the animation.
            if(_old_currentHp != currentHP || _old_maxHp != maxHP || prev_filledAmount != _hpBar_Ani.fillAmount)
            {
                _hpAnimation.UpdateHP(currentHP, maxHP);

                System.Globalization.CultureInfo cultureInfo = Utility.GetCultureInfo();
                if (_old_maxHp != maxHP)
                {
                    _old_maxHp = maxHP;
                    // "#,##0" groups thousands using the culture's separator, e.g. 12345 becomes
                    // "12,345" in an English culture.
                    _maxHP_string = maxHP.ToString("#,##0", cultureInfo);
                }

                _old_currentHp = currentHP;
                // The shown current HP follows the animated fill, not currentHP: with HP going
                // from 800 to 600 of 1000 and the fill at 0.7, the label reads "700 / 1,000".
                string prev_HP = (maxHP * _hpBar_Ani.fillAmount).ToString("#,##0", cultureInfo);
                labelHeroHP.text = string.Format("{0} / {1}", prev_HP, _maxHP_string);
            }
        }

        public void UpdatePartyDisplay(PartyData partydata)
        {
            // A null party also hides the leader tag.
            this._spritePartyLeaderTag.enabled = (partydata != null && partydata.isLeader);
        }

        public void SetBattlePower(long power)
        {
            string battlePowerText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_BATTLEPOWER_VALUE);
            // The text table string is the format, and power fills its placeholder using the
            // game's culture.
            this.labelHeroBattlePower.text = string.Format(Utility.GetCultureInfo(), battlePowerText, power);
        }

        public void RefreshBuff(List<PO.Buff.Base> buffList)
        {
            int buffCount = 0;
            _buffList.RefreshBuff(buffList, out buffCount);

            // Any buff switches to the alternate button sprite and shows the count; zero restores
            // the plain sprite with an empty label.
            if(buffCount > 0)
            {
                _spriteBuffBtn.spriteName = "button_folding_2";
                _labelBuffCnt.text = buffCount.ToString();
            }
            else
            {
                _spriteBuffBtn.spriteName = "button_folding";
                _labelBuffCnt.text = "";
            }

            // While the list is expanded, ActiveSkill is also asked to update the buff list so
            // that the open view stays current.
            if(_buffList.IsShowAllBuff())
            {
                PO.Logic.ActiveSkill.UpdateBuffList();
            }
        }

        public void RefreshAllBuff(List<PO.Buff.Base> buffList,
            List<BPRankHeroBuffData> heroBuffDataList, List<BPRankMyHeroBuffData> myBuffDataList)
        {
            _buffList.RefreshDetailList(buffList);
            _buffList.RefreshRankerBuffList(heroBuffDataList, myBuffDataList);
        }

        private void _OnTouchBuffList(ButtonHandler touchedButton)
        {
            // Each touch toggles the list, and the button flip follows it.
            if(_buffList.IsShowAllBuff())
            {
                _buffList.HideAllBuff();
                _setBuffButton(false);
            }
            else
            {
                _buffList.ShowAllBuff();
                _setBuffButton(true);
                // Opening the list requests an update right away so that it does not show stale
                // entries.
                PO.Logic.ActiveSkill.UpdateBuffList();
            }
        }

        private void _setBuffButton(bool open)
        {
            // Open is drawn unflipped and closed is drawn flipped vertically.
            if(open)
            {
                _spriteBuffBtn.flip = UIBasicSprite.Flip.Nothing;
            }
            else
            {
                _spriteBuffBtn.flip = UIBasicSprite.Flip.Vertically;
            }
        }

        public void HeroDieTextureHeroFaceColorChange(bool isAlive)
        {
            // A dead hero's face is tinted red; an alive call resets it to white, undoing an
            // earlier red tint.
            if(!isAlive)
            {
                textureHeroFace.color = Color.red;
                return;
            }
            
            textureHeroFace.color = Color.white;
        }

        private void _OpenBagByPress()
        {
            // Both the main UI and its menu are null-checked, so the long press does nothing until
            // they exist.
            var worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if(worldMainUI != null)
            {
                var wigMainMenu = worldMainUI.WigMainMenu;
                if(wigMainMenu != null)
                {
                    wigMainMenu.OpenMainMenu(WinID.Bag, 0);
                }
            }
        }
    }
}
