/*
 * Fills the general target panel with name, icon, HP gauge and debuff list for a monster, NPC or
 * hero target. SetTargetInfo runs once per target change: it calls one per-kind setter, which
 * picks a sprite or texture icon and colours the gauge friendly or enemy, and then initialises the
 * HP animation. SetHp then runs every frame and feeds the same SpriteHPAnimation, and the labels
 * read back the animated fill rather than raw HP. _touchIcon is cleared on every target change and
 * set again only for heroes, so only hero targets react to an icon click.
 */
using static PParam;
using PParam3;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using PO.Buff;


namespace PO.UI
{
    public class WigTargetMonsterInfo : MonoBehaviour
    {
        public UILabel labelName;
        public UILabel labelHPBarPercent;
        public UILabel labelHP;

        public UISprite spriteIcon;
        public UITexture textureIcon;
        public GameObject textureBack;

        public UISprite _HPBar;
        public UISprite _HPBar_Ani;

        public DebuffListUI debuffList;

        /// <summary>
        /// Sprite names for monster icons, chosen by monster type in _setMonsterSprite.
        /// </summary>
        readonly string MONSTER_NORMAL_ICON = "icon_enemy_1";
        readonly string MONSTER_ELITE_ICON = "icon_enemy_2";
        readonly string MONSTER_BOSS_ICON = "icon_enemy_3";
        readonly string MONSTER_RAID_ICON = "icon_enemy_4";
        /// <summary>
        /// Texture icon paths loaded through ResourceManager for NPCs and NPC monsters.
        /// </summary>
        readonly string NPC_ARKEND_ICON = "ETC/Item_arkend_2";
        readonly string NPC_BELZABUB_ICON = "ETC/Item_belzabub_2";
        readonly string NPC_NEUTRAL_ICON = "ETC/icon_union_01";

        /// <summary>
        /// Sprite names that colour the HP gauge as friendly or enemy.
        /// </summary>
        readonly string GAUGE_BAR_FRIENDLY = "gauge_bar_1";
        readonly string GAUGE_BAR_ENEMY = "gauge_bar_2";

        [SerializeField]
        GameObject _plusBtn;
        [SerializeField]
        GameObject _buttonCancelTarget;

        /// <summary>
        /// Click action for the icon; null unless the current target is a hero.
        /// </summary>
        Action _touchIcon;
     
        /// <summary>
        /// Joins two parts with a space, e.g. a formatted level and a name, or a title and a name.
        /// </summary>
        private const string TEXT_FORMAT = "{0} {1}";

        SpriteHPAnimation _hpAnimation = new SpriteHPAnimation();

        void Awake()
        {
            // The click is bound once and always calls through _touchIcon, so the action can
            // change per target without rebinding.
            ButtonHandler.Click(textureIcon.gameObject, (e) =>
            {
                if (_touchIcon != null)
                    _touchIcon();

            }).UseOffset = false;

            if (labelHPBarPercent != null)
                labelHPBarPercent.text = "";

            ButtonHandler.Click(_buttonCancelTarget, (e) =>
            {
                HeroRef mainHero = World.Instance.getMainHero();
                if (Ref.check(mainHero))
                {
                    // The cancel button clears the main hero's touch target, and only when a main
                    // hero exists.
                    Logic.Targeting.SetTouchTarget_Null(mainHero, true, 0.3f);
                }
            });
        }

        public void Show()
        {
            // Show and Hide skip SetActive when the state already matches; IsShow reads
            // activeSelf, so the panel still counts as shown while a parent is inactive.
            if (IsShow())
                return;

            gameObject.SetActive(true);
        }

        public void Hide()
        {
            if (!IsShow())
                return;

            gameObject.SetActive(false);
        }

        public bool IsShow()
        {
            return gameObject.activeSelf;
        }

        /// <summary>
        /// 매 프레임 호출되므로 pParamID가 변하는 건 상정하지 않고 업데이트 만들었음
        /// </summary>
        public void SetHp(UnitRef targetUnit)
        {
            // Expects a valid reference; WigTargetInfo passes Ref.check before calling this.
            Unit unit = targetUnit.get();

            if (unit.getType() == UnitType.Npc) return; // npc는 hp갱신을 하지 않는다.

            long curHP, maxHP;

            // Hero names are rebuilt every frame so a level change shows without re-targeting;
            // monster names are set only in SetTargetInfo.
            if (unit.getType() == UnitType.Hero)
            {
                string format = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                labelName.text = string.Format(TEXT_FORMAT, string.Format(format, unit.getLevel()), unit.Name);
            }
            
            curHP = unit.getHP();
            maxHP = unit.getMaxHP();

            _hpAnimation.UpdateHP(curHP, maxHP);
            // 퍼센트
            CultureInfo cultureInfo = Utility.GetCultureInfo();
            // Text follows the animated bar, not raw HP: with fillAmount 0.456 this reads 46%
            // after N0 rounding, and with maxHP 10000 labelHP reads 4,560 / 10,000, separators
            // depending on the culture.
            labelHPBarPercent.text = string.Format("{0}%", (_HPBar_Ani.fillAmount * 100).ToString("N0", cultureInfo));
            if (labelHP.enabled)
                labelHP.text = string.Format("{0} / {1}", (maxHP * _HPBar_Ani.fillAmount).ToString("N0", cultureInfo), maxHP.ToString("N0", cultureInfo));
        }


     

        public void SetTargetInfo(HeroRef mainHero, UnitRef targetUnit)
        {
            if (!Ref.check(targetUnit)) return;


            // Cleared before the per-kind setters so a previous hero's menu action cannot fire for
            // a monster or NPC; _setHeroUnit sets it again.
            _touchIcon = null;

            if (_plusBtn != null)
                _plusBtn.SetActive(false);

            if (targetUnit.get().getType() == UnitType.Monster)
            {
                MonsterRef monster = targetUnit.asMonster();
                _setMonsterUnit(monster);
            }
            else if (targetUnit.get().getType() == UnitType.Npc)
            {
                NpcRef npc = targetUnit.asNpc();
                _setNpcUnit(npc);
            }
            else if (targetUnit.get().getType() == UnitType.Hero)
            {
                HeroRef targetHero = targetUnit.asHero();

                // Starts from the faction relation and is only ever switched to enemy below, never
                // back.
                bool isEnemy = Target.checkRelation(mainHero, targetHero) == PParamData_One.FactionRelationType.FRT_Enemy;

                bool isNonPvPFaction = mainHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_1 ||
                                       mainHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_2 ||
                                       targetHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_1 || targetHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_2;

                PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(World.Instance.CurrentMapResourceID);
                // If either hero is in a non-PvP faction group, or the map's designated faction
                // has the value checked here, heroes of different alliances count as enemies
                // whatever the relation says.
                if (isNonPvPFaction || mapData.DesignatedFaction == 12)
                {
                    if (mainHero.get().GetAllianceType() != targetHero.get().GetAllianceType())
                    {
                        isEnemy = true; // 길드/연맹전에서 다른 길드/연맹 hp 게이지에서 적 색상
                    }
                }

                _setHeroUnit(mainHero, targetHero, isEnemy);
            }

            debuffList.AddDebuffList(targetUnit.get().getBuffManager().getAllBuff());

            // hp 계산등
            if (targetUnit.get().getType() == UnitType.Npc)
            {
                // NPCs get a full bar with both labels hidden and no HP animation; SetHp also
                // ignores them.
                _HPBar.fillAmount = 1.0f;
                _HPBar_Ani.fillAmount = 1.0f;
                labelHPBarPercent.enabled = false;
                labelHP.enabled = false;
                return;
            }
            else
            {
                labelHPBarPercent.enabled = true;
                // Only heroes show the numeric HP label; monsters show just the percentage.
                labelHP.enabled = targetUnit.get().getType() == UnitType.Hero;
            }

            long curHP = targetUnit.get().getHP();
            long maxHP = targetUnit.get().getMaxHP();

            // The animation is reset and initialised only here, once per target change; SetHp
            // afterwards only updates it.
            _hpAnimation.Reset();
            _hpAnimation.InitHP(_HPBar, _HPBar_Ani, curHP, maxHP);

            // Float division: 2500 of 10000 gives 0.25 and the label 25%; a maxHP of 0 yields NaN
            // or infinity instead of an exception.
            float percent = (float)curHP / (float)maxHP;

            // 퍼센트
            CultureInfo cultureInfo = Utility.GetCultureInfo();
            labelHPBarPercent.text = string.Format("{0}%", (percent * 100).ToString("N0", cultureInfo));
            if (labelHP.enabled)
                labelHP.text = string.Format("{0} / {1}", curHP.ToString("N0", cultureInfo), maxHP.ToString("N0", cultureInfo));
        }

        public void RefreshDebuff(List<Buff.Base> buffList)
        {
            // Debuff updates are dropped while the panel is hidden.
            if (!IsShow())
                return;

            debuffList.AddDebuffList(buffList);
        }

        /// <summary>
        /// 몬스터 타입에 따라 아이콘 표시
        /// </summary>
        private void _setMonsterSprite(UnitRef unit, int monsterType)
        {
            // Monsters use the sprite icon and always the enemy gauge colour.
            spriteIcon.gameObject.SetActive(true);
            textureIcon.gameObject.SetActive(false);
            _HPBar.spriteName = GAUGE_BAR_ENEMY;

            // Elite and boss share one icon, raid and guild boss another; any other type leaves
            // the previous sprite name in place.
            switch ((PParamData_One.MonsterType)monsterType)
            {
                case PParamData_One.MonsterType.MONSTER_NORMAL:
                    spriteIcon.spriteName = MONSTER_NORMAL_ICON;
                    break;

                case PParamData_One.MonsterType.MONSTER_ELITE:
                case PParamData_One.MonsterType.MONSTER_BOSS:
                    spriteIcon.spriteName = MONSTER_ELITE_ICON;
                    break;

                case PParamData_One.MonsterType.MONSTER_FIELD_BOSS:
                    spriteIcon.spriteName = MONSTER_BOSS_ICON;
                    break;

                case PParamData_One.MonsterType.MONSTER_RAID_BOSS:
                case PParamData_One.MonsterType.MONSTER_GUILD_BOSS:
                    spriteIcon.spriteName = MONSTER_RAID_ICON;
                    break;
            }
        }

        void _setIconAndHpBar(string iconName, bool isEnemy, bool back, bool setPlusIcon = true)
        {
            // Texture path: hides the sprite, shows the texture and toggles its background, the
            // reverse of _setMonsterSprite.
            spriteIcon.gameObject.SetActive(false);
            textureIcon.gameObject.SetActive(true);
            textureBack.SetActive(back);

            Texture2D texture = ResourceManager.Instance.GetIcon(iconName);
            textureIcon.mainTexture = texture;

            _HPBar.spriteName = isEnemy ? GAUGE_BAR_ENEMY : GAUGE_BAR_FRIENDLY;
        }

        /// <summary>
        /// 몬스터 유닛 표시됨
        /// </summary>
        void _setMonsterUnit(MonsterRef monster)
        {
            PParamData_One.Data_Monster data = monster.get().getMonsterData();

            string format = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
            // Monster level comes from the data's ShowLevel, put through the shared text-table
            // level format.
            labelName.text = string.Format(TEXT_FORMAT, string.Format(format, monster.get().getMonsterData().ShowLevel), monster.get().Name);

            if (data.IsNpc == 1)
            {
                // enemy holds IsOurNPC's result and is negated when passed on, so an NPC for which
                // IsOurNPC is true gets the friendly gauge.
                bool enemy = monster.get().IsOurNPC(monster.asUnit());
                string icon = string.Empty;

                // These faction groups map to the two alliance icons; factions matching no branch
                // get the neutral icon.
                if (data.Faction == 4 ||
                    data.Faction == 6 ||
                    data.Faction == 8)
                {
                    icon = NPC_ARKEND_ICON;
                }
                else if (data.Faction == 5 ||
                    data.Faction == 7 ||
                    data.Faction == 9)
                {
                    icon = NPC_BELZABUB_ICON;
                }
                else if (data.Faction == 10) // 월드 보스, 필드 레이드전 사용하는 enemy(faction == 10)인 경우 icon은 몬스터 레벨을 따름
                {
                    // This branch leaves icon empty, so the texture setup below is skipped and the
                    // sprite icon with the enemy gauge stays.
                    _setMonsterSprite(monster.asUnit(), data.Type);
                }
                else
                {
                    icon = NPC_NEUTRAL_ICON;
                }

                if (icon != string.Empty)
                {
                    _setIconAndHpBar(icon, !enemy, true);
                }
            }
            else
            {
                _setMonsterSprite(monster.asUnit(), data.Type);
            }
        }

        /// <summary>
        /// Npc로 측정되는 유닛 표시됨
        /// </summary>
        void _setNpcUnit(NpcRef npc)
        {
            PParamData_One.Data_Npc data = PParam.Instance.GetData_Npc((int)npc.get().GetPParamID());

            // With a title, the label reads the title, a space, then the name via TEXT_FORMAT.
            string buffer = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Name, data.ID);
            if (data.Title != string.Empty)
            {
                string title = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Title, data.ID);
                buffer = string.Format(TEXT_FORMAT, title, buffer);
            }

            labelName.text = buffer;

            string icon = string.Empty;
            // A portrait in the NPC data wins; otherwise the icon falls back to the NPC's
            // alliance.
            if (data.Portrait != string.Empty)
            {
                icon = data.Portrait;
            }
            else
            {
                // 중립 소속 Npc에 대한 처리세요
                if (npc.get().GetAllianceType() == AllianceType.Arkand)
                {
                    icon = NPC_ARKEND_ICON;
                }
                else if (npc.get().GetAllianceType() == AllianceType.Belzabue)
                {
                    icon = NPC_BELZABUB_ICON;
                }
                else
                {
                    icon = NPC_NEUTRAL_ICON;
                }
            }

            // Non-interactive NPCs, and those with the Relation value checked here, get the enemy
            // gauge.
            bool deactive = !npc.get().IsInteractionNpc();
            bool isEnemy = data.Relation == 2 || deactive;

            _setIconAndHpBar(icon, isEnemy, true);
        }

        /// <summary>
        /// 히어로 유닛 표시됨
        /// </summary>
        void _setHeroUnit(HeroRef mainHero, HeroRef target, bool isEnemy)
        {
            string format = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
            labelName.text = string.Format(TEXT_FORMAT, string.Format(format, target.get().getLevel()), target.get().Name);

            // The hero icon depends on both the hero ID and the second class.
            var iconName = Logic.Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)target.get().PParamID, target.get().SecondClassID);

            // Same non-PvP test as in SetTargetInfo; the closure below captures it and isEnemy as
            // they are when the target is set.
            bool isNonPvPFaction = mainHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_1 ||
                                   mainHero.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_2 ||
                                   target.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_1 || target.get().getFaction() == PParamData_One.FactionGroupType.FGT_Non_PvP_2;

            // Heroes get the texture icon without its background.
            _setIconAndHpBar(iconName, isEnemy, false);
            _touchIcon = () =>
            {
                // No menu in the infinity tower, nor for an enemy when a non-PvP faction is
                // involved; otherwise the hero menu opens at the icon's position, with the last
                // argument true only for non-enemies.
                if (SingletonMB<World>.Instance.CurrentInifinityTower() == false)
                {
                    // 무한 탑에서 유저 조작 불가
                    if (!(isNonPvPFaction && isEnemy))
                    {
                        Logic.RefreshUI.OtherHeroMenu((target.get().HeroIdx), (target.get().Name),
                            textureIcon.transform.position, OtherHeroMenu.Pivot.LeftUp, !isEnemy);
                    }
                }
            };
            // The plus button shows only for hero targets; SetTargetInfo hides it for every other
            // kind.
            if (_plusBtn != null)
                _plusBtn.SetActive(true);


        }

    }
}
