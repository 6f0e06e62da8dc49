/*
 * Picks which target panel the HUD shows for the main hero's current target and keeps it current
 * each frame. SetTarget sorts the unit into no panel, the general panel (WigTargetMonsterInfo) or
 * the boss gauge. update refreshes HP, drops dead or invalid targets and reacts to a stored boss
 * event. _holding pins the display to a boss: while it is set, SetTarget ignores non-boss targets,
 * and update skips its HP refresh if a boss event is also stored. SetBossEventInfo drives the boss
 * gauge only after update has found the main hero in a raid area, and CloseBossEvent clears the
 * event, holding and raid flags together.
 */
using UnityEngine;
using PO;
using System;
using PO.Buff;
using Shared;

namespace PO.UI
{
    public class WigTargetInfo : Widget
    {
        public WigTargetInfo() : base(UpdateType.Update) { }

        /// <summary>
        /// Which child panel is visible; None also deactivates this widget's own GameObject in
        /// _setType.
        /// </summary>
        public enum TargetType
        {
            None,
            Main,
            Boss,
        }

        [SerializeField]
        WigTargetMonsterInfo _wigUnit;
        [SerializeField]
        WigFieldRaidBossGauge _wigBoss;

        [SerializeField]
        GameObject _devDummyButton;

        private TargetType _targetType = TargetType.None;
        /// <summary>
        /// Set by SetTarget for a boss outside MultiRaid mode and by SetBossEventInfo in a raid
        /// area; cleared when the target dies or stops passing Ref.check, by CloseBossEvent, and by
        /// update while an open event is outside a raid area.
        /// </summary>
        private bool _holding;
        /// <summary>
        /// Recomputed by update only while a boss event is open, and read by SetBossEventInfo to
        /// decide whether to push damage.
        /// </summary>
        private bool _raidArea;
        private BossEventInfo _boss_event_info;
        /// <summary>
        /// Last accepted target; SetTarget keeps it when handed a corpse, so dead targets are
        /// cleared by update instead.
        /// </summary>
        UnitRef _target_unit;

        protected override void Awake()
        {
            base.Awake();

            // Starts with both panels hidden and this object inactive until a target arrives.
            _setType(TargetType.None);
            _devDummyButton.SetActive(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Re-syncs buffs when the object is re-enabled, which happens whenever _setType leaves
            // None.
            RefreshBuff();
        }

        public void SetTarget(HeroRef mainHero, UnitRef target)
        {
            // 홀드 상태이고, target이 보스일 경우엔 업데이트 있게 한다
            if (_holding)
            {
                // While holding, only boss or raid boss monsters may replace the target; e.g. with
                // a dungeon boss held, selecting a normal monster returns below and the boss gauge
                // stays.
                bool isBoss = false;
                if (Ref.check(target) && target.get().getType() == UnitType.Monster)
                {
                    var monsterData = target.asMonster().get().getMonsterData();
                    if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_BOSS || monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_RAID_BOSS)
                    {
                        isBoss = true;
                    }
                }
                if (!isBoss) return;
            }
            if (!Ref.check(target))
            {
                _setType(TargetType.None);
                _target_unit = null;
                return;
            }

            // This check sits after the null check and before _target_unit is assigned, so the
            // previous target and panel stay until update notices the death.
            if (target.get().isCorpse() == true)
            {
                // 죽은경우도 바꾸지 않는다
                return;
            }

            _target_unit = target;

            // A monster whose type matches none of the branches below keeps the previous panel,
            // although _target_unit has already been replaced.
            if (target.get().getType() == UnitType.Monster)
            {
                var monsterData = target.asMonster().get().getMonsterData();

                // NPC monsters use the general panel, except the single faction value excluded
                // here, which falls through to the type checks.
                if (monsterData.IsNpc == 1 && monsterData.Faction != 152788)
                {
                    _setType(TargetType.Main);
                    _wigUnit.SetTargetInfo(mainHero, target);
                }
                else if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_NORMAL || monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_ELITE)
                {
                    _setType(TargetType.Main);
                    _wigUnit.SetTargetInfo(mainHero, target);
                }
                else if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_BOSS) // 던전 및 레이드(팀, 개인)
                {
                    _setType(TargetType.Boss);
                    // Only this boss type starts holding, and not in MultiRaid mode; field, guild
                    // and raid bosses below switch to the gauge without holding.
                    if (World.Instance.getCurrentGameModeType() != GameMode.Type.MultiRaid) // 팀 레이드는 홀드타이머.
                        _holding = true;
                    
                    _wigBoss.SetBossUnit(target, WigFieldRaidBossGauge.BossType.Dungeon);
                }
                else if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_FIELD_BOSS) // 필드보스
                {
                    _setType(TargetType.Boss);
                    _wigBoss.SetBossUnit(target, WigFieldRaidBossGauge.BossType.FieldBoss);
                }
                else if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_GUILD_BOSS) // 길드레이드
                {
                    _setType(TargetType.Boss);
                    _wigBoss.SetBossUnit(target, WigFieldRaidBossGauge.BossType.GuildRaid);
                }
                else if (monsterData.Type == (int)PParam3.PParamData_One.MonsterType.MONSTER_RAID_BOSS) // 필드레이드
                {
                    _setType(TargetType.Boss);
                    _wigBoss.SetBossUnit(target, WigFieldRaidBossGauge.BossType.FieldRaid);
                }
            }
            else
            {
                // Heroes and NPC units always use the general panel.
                _setType(TargetType.Main);
                _wigUnit.SetTargetInfo(mainHero, target);
            }
        }

        /// <summary>
        /// 보스 이벤트 알림
        /// </summary>
        /// <param name="info"></param>
        /// <param name="curHP"></param>
        public void SetBossEventInfo(BossEventInfo info, long curHP)
        {
            _boss_event_info = info;

            // Damage is shown only once update has set _raidArea; outside a raid area the info is
            // just stored for update to act on.
            if (_raidArea)
            {
                _wigBoss.DamagedUpdate(info, curHP);
                _setType(TargetType.Boss);
                _holding = true;
            }   
        }

        public void CloseBossEvent()
        {
            // Does nothing when no event is stored, so later calls leave _holding and _raidArea
            // untouched.
            if(_boss_event_info !=null)
            {
                _boss_event_info = null;
                _holding = false;
                _raidArea = false;
            }
        }

        public void RefreshBuff()
        {
            if (Ref.check(_target_unit) == false)
                return;

            // 죽은경우도 업데이트 하지 않는다
            if (_target_unit.get().isCorpse() == true)
                return;

            if (_targetType == TargetType.Main)
            {
                _wigUnit.RefreshDebuff(_target_unit.get().getBuffManager().getAllBuff());
            }
            else if (_targetType == TargetType.Boss)
            {
                // A held boss event owns the gauge, so the target's own buffs are not pushed over
                // it.
                if (_boss_event_info != null && _holding)
                    return;

                _wigBoss.RefreshBuff(_target_unit.get().getBuffManager().getAllBuff());
            }
        }

        public override void update(float elapsed_time)
        {
            // With neither a target nor an event, hide only if a panel is still shown, so _setType
            // is not called every frame.
            if (_target_unit == null && null == _boss_event_info)
            {
                if (_wigUnit.IsShow() || _wigBoss.IsShow())
                    _setType(TargetType.None);

                return;
            }

            // 보스 이벤트
            if (_boss_event_info != null)
            {
                if (_boss_event_info.EventState == BossEventState.Open)
                {
                    HeroRef main_hero = World.Instance.getMainHero();
                    if (Ref.check(main_hero))
                    {
                        // In a raid area the event drives the gauge through SetBossEventInfo, so
                        // the rest of update is skipped.
                        _raidArea = main_hero.get().GetStandingAreaType() == AreaType.Raid;
                        if (_raidArea)
                        {
                            _wigBoss.HideHPAni();
                            return;
                        }
                        else
                        {
                            // _raidArea is false here, so this clears holding and lets SetTarget
                            // follow the hero's current target every frame while the event stays
                            // open.
                            _holding = _raidArea;
                            SetTarget(main_hero, main_hero.get().getMainTargetUnit());
                        }
                    }
                }
                else if (_targetType == TargetType.Boss)
                {
                    // Once the event is no longer open, a boss panel is hidden and the event
                    // cleared; if the general panel is showing, the event stays stored.
                    _setType(TargetType.None);
                    CloseBossEvent();
                }
            }

            if (_target_unit != null)
            {
                if (_boss_event_info != null && _holding)
                    return;

                // _target_unit can be non-null yet fail Ref.check; that case and a corpse both
                // reset the target and holding.
                if (Ref.check(_target_unit))
                {
                    // 죽은 경우 숨김
                    if (_target_unit.@get().isCorpse() == true)
                    {
                        _setType(TargetType.None);
                        _holding = false;
                        _target_unit = null;
                    }
                    else if(_targetType == TargetType.Main)
                    {
                        // Per-frame HP refresh goes to whichever panel is active.
                        _wigUnit.SetHp(_target_unit);
                    }
                    else if (_targetType == TargetType.Boss)
                    {
                        _wigBoss.SetHP();
                    }
                }
                else
                {
                    _setType(TargetType.None);
                    _holding = false;
                    _target_unit = null;
                }
            }
        }

        public void SetDisplayRemainHPMessage(bool display)
        {
            _wigBoss.SetDisplayRemainHPMessage(display);
        }

        void _setType(TargetType target_type)
        {
            _targetType = target_type;

            // This widget's own object is active exactly when one of the two panels is shown.
            gameObject.SetActive(target_type != TargetType.None);

            switch (target_type)
            {
                case TargetType.None:
                    {
                        _wigUnit.Hide();
                        _wigBoss.Hide();
                        break;
                    }
                case TargetType.Main:
                    {
                        _wigUnit.Show();
                        _wigBoss.Hide();
                        break;
                    }
                case TargetType.Boss:
                    {
                        _wigUnit.Hide();
                        _wigBoss.Show();
                        break;
                    }
            }
        }
        
        void _OpenStatCheatUI()
        {
            // 스탯 치트 윈도우 오픈 버튼
       
        }


    }
}
