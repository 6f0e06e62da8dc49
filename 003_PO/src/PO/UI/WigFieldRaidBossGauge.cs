/*
 * Boss HP gauge showing name, level, icon and a debuff list. It is fed either by a live boss unit
 * (SetBossUnit, then SetHP) or by boss event info from DamagedUpdate. Field raid gauges set the
 * bar fill directly; other boss types go through SpriteHPAnimation. While boss event info is set,
 * falling HP pushes a remaining-HP system message at each lower tenth and once below 5%. Hide
 * clears the boss state so the next boss starts fresh.
 */
using UnityEngine;
using PParam3;
using System.Collections.Generic;

namespace PO.UI
{
	public class WigFieldRaidBossGauge : MonoBehaviour
	{
		public enum BossType
		{
			None = 0,
			FieldRaid,
			Dungeon,
			FieldBoss,
			GuildRaid,
		}

		[SerializeField]
		private UISprite		 _hpBar				 = null;
		[SerializeField]
		private UISprite 		 _hpBar_Ani			 = null;
		[SerializeField]
		private UILabel			 _bossLvAndName 	 = null;
		[SerializeField]
		private UILabel			 _bossHp			 = null;
		[SerializeField]
		private UILabel			 _bossHpPercent		 = null;
        [SerializeField]
        private UISprite         _bossIcon           = null;
		[SerializeField]
		private DebuffListUI	debuffList				= null;
		[SerializeField]
		private GameObject		_buttonCancelTarget		= null;
		[SerializeField]
		private GameObject		_hpHideEventObj			= null;


		private BossType				_bossType		= BossType.None;
		private BossEventInfo			_info			= null;
		private UnitRef					_bossUnit		= null;
		private string					_bossName		= string.Empty;
		/// <summary>
		/// Last HP tenth reported, starting at 10 for full HP. A message goes out only when the
		/// current tenth drops below this value.
		/// </summary>
		private int						_tempHpRatio	= 10;
		private bool					_displayRemainHPMessage = true;
		/// <summary>
		/// Makes sure the below-5% message is sent only once until Hide resets it.
		/// </summary>
		private bool					_check_hp5percent		= false;
		private SpriteHPAnimation		_hpAnimation = new SpriteHPAnimation();

		readonly string FIELD_RAID_ICON		= "icon_enemy_4";
		readonly string FIELD_BOSS_ICON		= "icon_enemy_3";
		readonly string DUNGEON_BOSS_ICON	= "icon_enemy_2";
		const string	TEXT_FORMAT			= "{0} {1}";

        void Awake()
        {
			// The absolute HP label stays hidden; only the percent label is ever updated. The
			// cancel button clears the main hero's touch target when the hero reference is valid.
			_bossHp.gameObject.SetActive(false);

			ButtonHandler.Click(_buttonCancelTarget, e => 
			{
				var hero = World.Instance.getMainHero();
				if (Ref.check(hero) == true)
				{
					PO.Logic.Targeting.SetTouchTarget_Null(hero, true);
				}
			});
		}

		public void Show()
		{
			if(IsShow() == true)
				return;

			var hero = World.Instance.getMainHero();
			// In a raid area the gauge needs boss event info first, so Show does nothing there
			// until _info is set.
			if(Ref.check(hero) == true && hero.get().GetStandingAreaType() == AreaType.Raid)
			{
				if(_info == null)
				{
					return;
				}
			}

			gameObject.SetActive(true);
		}

		public void Hide()
		{
			if(IsShow() == false)
				return;

			// Restores the starting values so that the tenth thresholds and the 5% message fire
			// again for the next boss.
			_info		= null;
			_bossUnit	= null;
			_bossType	= BossType.None;
			_tempHpRatio		= 10;
			_check_hp5percent	= false;

			gameObject.SetActive(false);
		}

		public bool IsShow()
		{
			return gameObject.activeSelf;
		}

		public void SetHP()
		{
			if(Ref.check(_bossUnit) == false)
			{
				return;
			}

			_SetHp(_bossUnit.get().getHP(), _bossUnit.get().getMaxHP());
		}

		void _SetHp(long curHp, long maxHp)
		{
			// Negative HP is clamped to 0 so that neither the bar nor the percent drops below
			// empty.
			if(curHp < 0)
			{
				curHp = 0;
			}

			float hpRatio = (float)curHp / (float)maxHp;

			if(_bossType == BossType.FieldRaid)
			{
				_hpBar.fillAmount		= hpRatio;
				_bossHpPercent.text		= string.Format(Utility.GetCultureInfo(), "{0:F2}%", hpRatio * 100);
			}
			else
			{
				_hpAnimation.UpdateHP(curHp, maxHp);
				// Other types show the animated bar's fill as a whole-number percent. The N0
				// string is passed to {0:F2}, and F2 has no effect on a string, so a fill of 0.456
				// shows 46%.
				_bossHpPercent.text = string.Format("{0:F2}%", (_hpBar_Ani.fillAmount * 100).ToString("N0", Utility.GetCultureInfo()));
			}

			// Remaining-HP messages need boss event info and can be switched off with
			// SetDisplayRemainHPMessage.
			if(_info == null)
			{
				return;
			}
			if (_displayRemainHPMessage == false)
			{
				return;
			}

			// HP in tenths, truncated, so 0.73 gives 7. Starting from 10, a drop to 0.73 sends one
			// message with 73, and 0.69 later sends another with 69. A jump from 0.95 to 0.31
			// sends a single message for 31.
			int ratio100 = (int)(hpRatio  * 10);
			if(_tempHpRatio != ratio100 && _tempHpRatio > ratio100)
			{
				_tempHpRatio = ratio100;
				if(ratio100 < 10 && ratio100 > 0)
				{
					World.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.BOSS_RAID_REMAIN_HP, _bossName, (int)(hpRatio * 100));
				}
			}
			// The 5% message is handled separately because below 0.1 the tenth is 0, which the
			// check above excludes.
			if(hpRatio < 0.05f && hpRatio > 0 && _check_hp5percent == false)
			{
				_check_hp5percent = true;
				World.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.BOSS_RAID_REMAIN_HP, _bossName, (int)(hpRatio * 100));
			}
		}

		void _SetFieldRaidOpenInfo(BossEventInfo info)
		{
			_info = info;

			var data = PParam.Instance.GetData_Monster(info.MonsterPParamID);

			// The field raid name comes from the monster's string table entry, and the level from
			// its ShowLevel.
			var raidName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, data.ID);
			_setInfo(BossType.FieldRaid, data.ShowLevel, raidName);
		}


		public void SetBossUnit(UnitRef boss, BossType type)
		{
			_bossUnit = boss;

			// Monsters show their table ShowLevel; other units show their own level.
			if(boss.Is<Monster>())
			{
				MonsterRef monsterRef = boss.asMonster();
				_setInfo(type, monsterRef.get().getMonsterData().ShowLevel, boss.get().Name);
			}
			else	_setInfo(type, boss.get().getLevel(), boss.get().Name);

			SetHP();

			_hpAnimation.Reset();
			_hpAnimation.InitHP(_hpBar, _hpBar_Ani, boss.get().getHP(), boss.get().getMaxHP());
			_hpBar_Ani.gameObject.SetActive(true);
		}

		public void HideHPAni()
		{
			_hpBar_Ani.gameObject.SetActive(false);
		}

		/// <summary>
		/// This overload shows the gauge before updating it; the other overload leaves visibility
		/// unchanged.
		/// </summary>
		public void DamagedUpdate(BossEventInfo info, long curHP)
		{
			Show();

			_SetFieldRaidOpenInfo(info);

			_SetHp(curHP, info.MonsterMaxHp);		
		}

		public void DamagedUpdate(BossEventInfo info, int curHP, int arkandDamage, int belzabueDamage)
		{

			_SetFieldRaidOpenInfo(info);

			_SetHp(curHP, info.MonsterMaxHp);
		}

		public void RefreshBuff(List<PO.Buff.Base> buffList)
		{
			// Buffs are applied only when a boss is known, either through event info or through a
			// valid unit.
			if(_info == null && Ref.check(_bossUnit) == false)
			{
				return;
			}

			if(buffList == null)
			{
				return;
			}

			debuffList.AddDebuffList(buffList);
		}

		public void SetDisplayRemainHPMessage(bool display)
		{
			_displayRemainHPMessage = display;
		}

		void _setInfo(BossType type, int level, string name)
		{
			_bossType = type;

			// None leaves the icon as it was.
			switch(type)
			{
			case BossType.FieldRaid:
			case BossType.GuildRaid:
				_bossIcon.spriteName = FIELD_RAID_ICON;
				break;
			case BossType.FieldBoss:
				_bossIcon.spriteName = FIELD_BOSS_ICON;
				break;
			case BossType.Dungeon:
				_bossIcon.spriteName = DUNGEON_BOSS_ICON;
				break;
			}

			var levelText = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
			// The level text from the text table is formatted with the level, then joined to the
			// name with a space by TEXT_FORMAT. The name is kept for the HP messages.
			_bossLvAndName.text = string.Format(TEXT_FORMAT, string.Format(levelText, level), name);
			_bossName = name;
		}
	}
}
