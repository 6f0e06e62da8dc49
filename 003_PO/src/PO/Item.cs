/*
 * Joins an item's server record (ItemData) with its static table row from PParam and with
 * client-only state: the new badge, the cooldown timer, the usage-period end and the remote socket
 * list. Most properties read one of the first two sources directly. Stat lists are rebuilt on
 * every call from option ids that are resolved through PParam tables and scaled by
 * Constants.DIVIDE_VALUE. The cooldown starts at zero and counts down to zero via UpdateCoolTime.
 * Equipment state for quick-slot consumables comes from the current hero's quick slots rather than
 * the server flag.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// ItemStatInfo
	/// </summary>
	public class ItemStatInfo
	{
		public ItemStatInfo(PParamData_One._ID_StatInfo statType, int value)
		{
			_type = statType;
            _value = value;
		}

		public int _value = 0;
		public PParamData_One._ID_StatInfo _type = PParamData_One._ID_StatInfo.STAT_None;
	}

	/// <summary>
	/// Item에 endTime 서버 서버에 전송할 때 체크할 bool값들
	/// </summary>
	public class ItemPeriodInfo
	{
		public bool CallbackDone = false;
		public bool ForTooltip = false;
		public bool DisplayedPopup = false;
		/// <summary>
		/// DateTime.MinValue means no end time has been set; GetPeriodEndTime returns the same
		/// value when no period info exists.
		/// </summary>
		public DateTime PeriodEndTime = DateTime.MinValue;
	}
	/// <summary>
	/// class Item
	/// </summary>
	public class Item
	{
		public enum eGradeType
		{
			/// <summary>
			/// Magic shares its numeric value with the table grade Star_2.
			/// </summary>
			Magic = PParamData_One.ItemGrade.Star_2,
		}

		/// <summary>
		/// Properties backed by _db_data need a non-null record; ValidDBData reports whether one is
		/// present.
		/// </summary>
		public long Idx { get { return _db_data.ItemIdx; } }
		public int PParamID { get { return Data.ID; } }
		public int ItemStack { get { return _db_data.ItemStack; } }
		public int MaxStackCount { get { return Data.MaxStack; } }

		public int EnchantLV { get { return _db_data.EnchantLevel; } }
		public int BreakLimitCount { get { return _db_data.BreakCount; } }
		public bool IsLock { get { return _db_data.IsLock; } }
		public List<ItemOptionData> OptionList { get { return _db_data.itemOptionDataList; } }
		public List<ItemOptionData> UniqueOptionList { get { return _db_data.UniqueOptionDataList; } }
		public List<OptionSkillData> UniqueOptionSkillList { get { return _db_data.OptionSkillDataList; } }
		public List<GrowthAttributeData> GrowthAttributeDataList { get { return _db_data.GrowthAttributeDataList; } }
		public PParamData_One.BelongingType BelongingType { get { return (PParamData_One.BelongingType)Data.BelongingType; } }
		public PParamData_One.BelongingAction BelongingAction { get { return (PParamData_One.BelongingAction)Data.BelongingAction; } }

        public PParamData_One.ItemMainCategory MainCategory { get { return (PParamData_One.ItemMainCategory)Data.MainCategory; } }
		public PParamData_One.ItemMiddleCategory MiddleCategory { get { return (PParamData_One.ItemMiddleCategory)Data.MiddleCategory; } }
		public PParamData_One.ItemSubCategory SubCategory { get { return (PParamData_One.ItemSubCategory)Data.SubCategory; } }
		public PParamData_One.Data_Item Data { get { return _pparamData; } }
		public ItemData DBData { get { return _db_data; } }
		public bool ValidDBData { get { return null != _db_data; } }
		public int SubGrade { get { return _db_data.SubGrade; } }
		public int AcquireType { get { return _db_data.AcquireType; } }
		public short ExtraLevel { get { return _db_data.ExtraLevel; } }
		public int ExtraEnchantPoint { get { return _db_data.ExtraEnchantPoint; } }
		public string Name { get { return Data.Name; } }
		#region Constructors
		/// <summary>
		/// The table row is looked up from the record's PParamID, and the cooldown length comes
		/// from that row's skill. For items with a usage period, the end time is the local clock
		/// plus RemainTime seconds, so RemainTime 3600 ends one hour after construction. The
		/// remaining cooldown starts at 0, so a new item is usable at once.
		/// </summary>
		public Item(ItemData db_data)
		{
			resetDBData(db_data);
			PParamData_One.Data_Item pparamItem = PParam.Instance.GetData_Item(db_data.PParamID);
			_pparamData = pparamItem;
			_setCoolTime(getCooltime(pparamItem));
			_newBadge = true;
			if(0 < pparamItem.PeriodOfUse)
			{
				_periodInfo = new ItemPeriodInfo();
				_periodInfo.PeriodEndTime = DateTime.Now.AddSeconds(db_data.RemainTime);
			}
		}
		/// <summary>
		/// 클론 객체를 생성한다
		/// 중첩 구조가 없다는 것을 알고 복사할 때만 쓰자
		/// </summary>
		/// <returns></returns>
		public Item GetCopyObject()
		{
			// MemberwiseClone is shallow: the copy shares the same ItemData, table row, period
			// info and socket list, so a count change through either object shows in both.
			return (Item)this.MemberwiseClone();
		}
		#endregion


        #region DB Data Method
        /// <summary>
        /// These write straight to the record with no bound check against MaxStackCount or zero.
        /// </summary>
        public void SetCount(int count)
        {
			_db_data.ItemStack = count;
        }
        public void IncreaseCount(int count)
        {
			_db_data.ItemStack += count;
        }
        public void DecreaseCount(int count)
        {
			_db_data.ItemStack -= count;
        }
		#endregion

		#region 인벤토리 관련 Method
		/// <summary>
		/// Account-bound and hero-bound items both count as already bound.
		/// </summary>
		public bool IsBelongingDone()
		{
			PParamData_One.BelongingType belonging = (PParamData_One.BelongingType)_pparamData.BelongingType;
			if (belonging == PParamData_One.BelongingType.BT_Account || belonging == PParamData_One.BelongingType.BT_Hero)
				return true;

			return false;
		}
		public bool IsBelongingAccount() {

			return (Data.BelongingType == (int)PParamData_One.BelongingType.BT_Account);
		}
		public bool IsBelongingHero() {
			return (Data.BelongingType == (int)PParamData_One.BelongingType.BT_Hero);
		}
		public bool IsPeriod()
		{
			return (0 < Data.PeriodOfUse);

		}
		public bool IsPeriodEnd()
		{
			// The end is judged against the local clock using the time fixed at construction;
			// _periodInfo exists whenever the row had a usage period at that point.
			return (0 < Data.PeriodOfUse && _periodInfo.PeriodEndTime <= DateTime.Now);
		}
        public DateTime GetPeriodEndTime()
        {
			if (_periodInfo == null)
				return DateTime.MinValue;

			return _periodInfo.PeriodEndTime;
        }
		public ItemPeriodInfo GetPeridoInfo()
        {
			return _periodInfo;
        }

		/// <summary>
		/// 장비타입의 아이템이 장착중인가?
		/// </summary>
		/// <returns></returns>
		public bool IsEquipped()
		{
			// Without a table row, only the server flag is available.
			if (Data == null)
				return _db_data.IsEquipped;

			if (MainCategory == PParamData_One.ItemMainCategory.IC_Main_UseItem)
			{
				if (Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_UseTimeLimitBuff
					|| Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_BuffConsumables
					|| Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_UniqueCraftBuff)
				{
					// Buff-type use items each have one dedicated quick-slot index and count as
					// equipped only when that slot holds this PParamID.
					int indexOfquickSlots = ItemHelper.GetIndexOfItemQuickslot((PParamData_One.ItemMiddleCategory)Data.MiddleCategory);

					return indexOfquickSlots < Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count && Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[indexOfquickSlots] == PParamID;
				}
				else if (Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_RestorePotion
					|| Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_BuffPotion
					|| Data.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_ProgressPotion)
				{
					//퀵슬롯에 등록 되어있는 갯수만큼 for
					for (int i = 0; i < Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count; i++)
					{
						// Potions count as equipped when any quick slot holds the same PParamID,
						// so every stack of that kind reports true.
						if (Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i] == PParamID)
						{
							return true;
						}
					}
					return false;
				}
			}

			// All other categories rely on the server's equipped flag.
			return _db_data.IsEquipped;
		}

		#endregion

		#region public Method
		/// <summary>
		/// item 객체의 db_data를 교체한다.
		/// </summary>
		/// <param name="db_data"></param>
		public void resetDBData(ItemData db_data)
		{
			_db_data = db_data;
		}
		/// <summary>
		/// item 객체의 PParamData를 교체한다.
		/// </summary>
		/// <param name="pparamID"></param>
		public void resetPparamData(int pparamID)
		{
			_pparamData = PParam.Instance.GetData_Item(pparamID);
		}
		/// <summary>
		/// 이 아이템 객체의 DB 정보를 db_data 객체에 복사한다.
		/// </summary>
		/// <param name="db_data"></param>
		public void copyTo(ref ItemData db_data)
		{
			db_data.ItemIdx = _db_data.ItemIdx;
			db_data.PParamID = _db_data.PParamID;
			db_data.IsEquipped = _db_data.IsEquipped;
			db_data.EnchantLevel = _db_data.EnchantLevel;
			db_data.IsLock = _db_data.IsLock;
			db_data.ItemStack = _db_data.ItemStack;
			db_data.UniqueOptionDataList = _db_data.UniqueOptionDataList;
			db_data.OptionSkillDataList = _db_data.OptionSkillDataList;
			db_data.SubGrade = _db_data.SubGrade;
			db_data.AcquireType = _db_data.AcquireType;
			db_data.ExtraLevel = _db_data.ExtraLevel;
			db_data.ExtraEnchantPoint = _db_data.ExtraEnchantPoint;

			for (int i = 0; i < _db_data.itemOptionDataList.Count; ++i)
			{
				ItemOptionData itemOptionData = new ItemOptionData();
                itemOptionData.PParamID = _db_data.itemOptionDataList[i].PParamID;
                itemOptionData.Ratio = _db_data.itemOptionDataList[i].Ratio;
				db_data.itemOptionDataList.Add(itemOptionData);
			}
			db_data.ItemState = _db_data.ItemState;
			db_data.BelongingType = _db_data.BelongingType;
			db_data.RemainTime = _db_data.RemainTime;
			db_data.BreakCount = _db_data.BreakCount;
		}
		/// <summary>
		/// 이 아이템 객체를 복사해서 아이템 객체를 생성한다.
		/// </summary>
		/// <param name="new_invenitem"></param>
		public void copyTo(out Item new_item)
		{
			ItemData db_data = new ItemData();
			copyTo(ref db_data);
			new_item = new Item(db_data);
        }
		/// <summary>
		/// 아이템의 PParam 데이터를 해제한다.
		/// </summary>
		public void Clear()
		{
			_pparamData = null;
		}
		#endregion

		#region Badge Method
		public bool IsNewItem()
		{
			return _newBadge;
		}
		public void SetOldItem()
		{
			_newBadge = false;
		}
		#endregion

		#region Item Cooltime
		/// <summary>
		/// 재사용 시간 reminder_cooltime로 되돌리기
		/// </summary>
		/// <param name="reminder_cooltime"></param>
		public void setReminderCooltime(float reminder_cooltime_sec)
		{
			this._cooldownTimer = reminder_cooltime_sec;
		}
		/// <summary>
		/// 재사용 시간 쿨타임 초기값으로 돌아갑니다
		///
		/// </summary>
		public void resetCooltime()
		{
			// Restarts the full cooldown.
			this.setReminderCooltime(_coolTime);
		}
		/// <summary>
		/// 쿨타임 감소 처리
		/// </summary>
		/// <param name="elapsed_time"></param>
		public void UpdateCoolTime(float elapsed_time)
		{
			// With 1.5 seconds left and 2 seconds elapsed the timer goes to -0.5 and is clamped to
			// 0.
			_cooldownTimer -= elapsed_time;

			if (_cooldownTimer < 0f)
				_cooldownTimer = 0f;
		}
		/// <summary>
		/// 아이템의 현재 설정되어 있는 쿨타임 시간을 확인한다.
		/// </summary>
		/// <returns></returns>
		public float getCooltime()
		{
			return _coolTime;
		}
		/// <summary>
		/// 아이템의 쿨타임중 남은 쿨타임 시간을 확인한다.
		/// </summary>
		/// <returns></returns>
		public float GetRemainCoolTime()
		{
			return this._cooldownTimer;
		}

		#endregion

		/// <summary>
		/// 아이템 스탯 정보를 List로 반환합니다. 아이템 레벨업에 따른 변화된 수치로 알려줍니다.
		/// </summary>
		public List<ItemStatInfo> GetBaseStatInfoList()
		{
            // Values come from ItemHelper using the enchant level, break count and extra level; a
            // new list is built on each call.
            return ItemHelper.GetBaseStatInfoList((PParamData_One._ID_Item)this.PParamID, this.DBData.EnchantLevel, this.DBData.BreakCount, this.DBData.ExtraLevel);
		}
		/// <summary>
		/// 아이템의 Base 스탯 정보를 반환합니다. 아이템 레벨업에 따른 변화된 수치로 알려줍니다.
		/// </summary>
		public ItemStatInfo GetBaseStatInfo(int zeroBaseIndex)
		{
			// The whole base list is rebuilt to read one entry; an index past the end returns
			// null.
			List<ItemStatInfo> statInfoList = GetBaseStatInfoList();
			if (zeroBaseIndex < statInfoList.Count)
				return statInfoList[zeroBaseIndex];
			else
				return null;
		}
		/// <summary>
		/// 아이템의 무작위 스탯 정보들을 List로 반환합니다.
		/// 수치는 순수 랜덤 Ratio 값만 사용한 결과로 아이템 레벨업으로 인해 변화된 수치는 반영되지 않습니다.
		/// </summary>
		public List<ItemStatInfo> GetBonusStatInfoList()
		{
			List<ItemStatInfo> statInfoList = new List<ItemStatInfo>();

			for (int i = 0; i < _db_data.itemOptionDataList.Count; ++i)
			{
				ItemOptionData db_option = _db_data.itemOptionDataList[i];

				// Options that are missing from the table, or that affect no stat, are skipped.
				PParamData_One.Data_ItemOption Option = PParam.Instance.GetData_ItemOption(db_option.PParamID);
                if (Option != null && !Option.AdaptStat.Equals(0))
				{
					// The stored ratio is scaled by DIVIDE_VALUE and then places the value between
					// ValueMin and ValueMax, rounded down. With min 10, max 50 and a scaled ratio
					// of 0.25, the result is 10 + floor(40 × 0.25) = 20.
					float Ratio = db_option.Ratio * Constants.DIVIDE_VALUE;
					int nValue = (int)(Option.ValueMin + (Mathf.FloorToInt((Option.ValueMax-Option.ValueMin) * Ratio)));
					statInfoList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)Option.AdaptStat, nValue));
				}
			}

			return statInfoList;
		}
		/// <summary>
		/// 아이템의 고유 스탯 정보들을 반환합니다.
		/// </summary>
		public List<ItemStatInfo> GetUniqueStatInfoList()
		{
			List<ItemStatInfo> statInfoList = new List<ItemStatInfo>();

			for (int i = 0; i < _db_data.UniqueOptionDataList.Count; ++i)
			{
				ItemOptionData db_option = _db_data.UniqueOptionDataList[i];
				PParamData_One.Data_ItemOption Option = PParam.Instance.GetData_ItemOption(db_option.PParamID);
				if (Option != null && !Option.AdaptStat.Equals(0))
				{
					float Ratio = db_option.Ratio * Constants.DIVIDE_VALUE;
					int nValue = (int)(Option.ValueMin + (Mathf.FloorToInt((Option.ValueMax - Option.ValueMin) * Ratio)));
					statInfoList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)Option.AdaptStat, nValue));
				}
			}
			// Padding entries of STAT_None are added until the bonus and unique counts together
			// reach six. For example, 2 bonus and 1 unique stats add 3 padding entries, so 4 are
			// returned; nothing is added once the total is six or more.
			for (int i = GetBonusStatInfoList().Count + statInfoList.Count; i < 6; i++)
				statInfoList.Add(new ItemStatInfo(PParamData_One._ID_StatInfo.STAT_None, 0));
			return statInfoList;
		}

		public List<ItemStatInfo> GetJewelStatInfoList()
		{
			List<ItemStatInfo> statList = new List<ItemStatInfo>();
			if (_db_data.JewelLinkList != null && _db_data.JewelLinkList.Count > 0)
			{
				for (int i = 0; i < _db_data.JewelLinkList.Count; i++)
				{
					// Links with ItemIdx 0 or below, or jewels not found in the account container,
					// add nothing.
					if (_db_data.JewelLinkList[i].ItemIdx > 0)
					{
						Item jewelItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_db_data.JewelLinkList[i].ItemIdx);
						if (jewelItem != null)
						{
							// A jewel's stats depend on its own PParamID and enchant level.
							statList.AddRange(ItemHelper.GetJewelStatInfoList(jewelItem.PParamID, jewelItem.DBData.EnchantLevel));
						}
					}
				}
			}
			return statList;
		}
		/// <summary>
		/// 성장의 기호
		/// </summary>
		public List<ItemStatInfo> GetGrowthAttributeStatInfoList()
		{
			List<ItemStatInfo> statList = new List<ItemStatInfo>();
			if (_db_data.GrowthAttributeDataList != null && _db_data.GrowthAttributeDataList.Count > 0)
			{
				for (int i = 0; i < _db_data.GrowthAttributeDataList.Count; i++)
				{
					GrowthAttributeData sharedOptionData = _db_data.GrowthAttributeDataList[i];
					// The growth info is found by a linear search over every GrowthAttributeInfo
					// row whose GrowthAttributeID matches.
					PParamData_One.Data_GrowthAttributeInfo growthAttributeInfo = PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info => info.GrowthAttributeID == sharedOptionData.AttrPParamID);
					// Only Support and Sacrifice categories add stats, read from the option that
					// Effect_Growth_03 names.
					if (growthAttributeInfo.Category == (int)PParamData_One.GrowthAttributeCategory.GAC_Support || growthAttributeInfo.Category == (int)PParamData_One.GrowthAttributeCategory.GAC_Sacrifice)
					{
						PParamData_One.Data_GrowthAttributeOption optionData = PParam.Instance.GetData_GrowthAttributeOption(sharedOptionData.AttrPParamID);
						PParamData_One.Data_ItemOption Option = PParam.Instance.GetData_ItemOption(optionData.Effect_Growth_03);
						if (Option != null && !Option.AdaptStat.Equals(0))
						{
							int nValue = growthAttributeInfo.AttributeTendency == 1 ? Option.ValueMax : Option.ValueMax * -1; //성장의 기호 타입이 부여면 +(Option.ValueMax), 강탈이면 -(Option.ValueMax) 최대치로 넣어준다.
							statList.Add(new ItemStatInfo((PParamData_One._ID_StatInfo)Option.AdaptStat, nValue));
						}
					}
				}
			}
			return statList;
		}

		/// <summary>
		/// Resolves a DragonBlood string id from the first matching table entry. Weapons match on
		/// the option skill's id and level, armor matches on the first unique option against
		/// MainOption1 (ignoring skillDataIndex), and accessories match on elemental type and
		/// level. With no match or another category, id 0 is used for the lookup.
		/// </summary>
		public string GetImmortalDBName(int skillDataIndex)
		{
			int pParamID = 0;
			switch (MiddleCategory)
			{
				case PParamData_One.ItemMiddleCategory.IC_Middle_Weapon:
					int immortalSkillID = _db_data.OptionSkillDataList[skillDataIndex].PParamID;
					int lv = _db_data.OptionSkillDataList[skillDataIndex].Level;
					foreach (var elem in PParam.Instance.GetAllData_ImmortalDragonBloodWeaOption())
					{
						if (elem.Value.Skill == immortalSkillID && elem.Value.Lv == lv)
						{
							pParamID = elem.Key;
							break;
						}
					}
					break;
				case PParamData_One.ItemMiddleCategory.IC_Middle_Armor:
                    var pparam = PParam.Instance.GetAllData_ImmortalDragonBloodArmOption();
                    var uniqueOptionData = _db_data.UniqueOptionDataList[0];
					foreach (var elem in pparam)
					{
						if (elem.Value.MainOption1 == uniqueOptionData.PParamID)
						{
							pParamID = elem.Key;
							break;
						}
					}
					break;
				case PParamData_One.ItemMiddleCategory.IC_Middle_Accessory:
					int elementalType = _db_data.OptionSkillDataList[skillDataIndex].elememtal;
					int lv_Acc = _db_data.OptionSkillDataList[skillDataIndex].Level;
					foreach (var elem in PParam.Instance.GetAllData_ImmortalDragonBloodAccOption())
					{
						if (elem.Value.ElementalDamageType == elementalType && elem.Value.Lv == lv_Acc)
						{
							pParamID = elem.Key;
							break;
						}
					}
					break;
			}
            return StringTable.GetString((int)PParam._Table_ID.DragonBlood, 0, pParamID);
        }

		public ItemStatInfo GetRandomStatInfo(int zeroBaseIndex)
		{
			// Indexes the bonus list; an out-of-range index returns null.
			List<ItemStatInfo> statInfoList = GetBonusStatInfoList();
			if (zeroBaseIndex < statInfoList.Count)
				return statInfoList[zeroBaseIndex];
			else
				return null;
		}
		/// <summary>
		/// Entries come in this order: base, bonus, unique (including its STAT_None padding),
		/// jewel, growth.
		/// </summary>
		public List<ItemStatInfo> GetAllStatInfoList()
		{
			List<ItemStatInfo> statInfoList = new List<ItemStatInfo>();
			statInfoList.AddRange(GetBaseStatInfoList());
			statInfoList.AddRange(GetBonusStatInfoList());
			statInfoList.AddRange(GetUniqueStatInfoList());
			statInfoList.AddRange(GetJewelStatInfoList());
			statInfoList.AddRange(GetGrowthAttributeStatInfoList());
			return statInfoList;
		}

		#region private Method
		private void _setCoolTime(float coolTime_sec)
		{
			_coolTime = coolTime_sec;
		}

		// Item 스킬 쿨타임을 초 단위로 변경
		public static float getCooltime(PParamData_One.Data_Item itemData)
		{
			// The skill's Cooltime is scaled by DIVIDE_VALUE to get seconds; items with no skill
			// have no cooldown.
			if (itemData.SkillID != 0) {
				return PParam.Instance.GetData_Skill(itemData.SkillID).Cooltime * Constants.DIVIDE_VALUE;
			}
			return 0f;
		}
		#endregion

		public void SetLock(bool islock)
		{
			_db_data.IsLock = islock;
		}

		public List<RemoteSocketInfo> GetRemoteSocketInfoList()
        {
			return _remoteSocketInfoList;
        }

		/// <summary>
		/// Stores the caller's list reference as given.
		/// </summary>
		public void SetRemoteItemDataList(List<RemoteSocketInfo> remoteItemDataList)
        {
			_remoteSocketInfoList = remoteItemDataList;
        }

		public bool IsActiveBadge
        {
			get
            {
				// Equipment shows the badge when any upgrade path is open; among other items, only
				// unique materials that allow unique crafting do.
				if (MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
					return EnableEnchant || EnableBreakLimit || EnablePromotion || EnableUniqueCraft;

				return MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial && EnableUniqueCraft;
            }
        }
		public bool EnablePromotion
		{
			get
			{
				if (MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					return false;
				}
				if (ItemHelper.IsEnablePromotion(this, true))
				{
					return true;
				}
				return false;
			}
		}
		public bool EnableEnchant
		{
			get
            {
				if (MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					return false;
				}
				// Enchanting and limit breaking are offered only for equipment that IsEquipped
				// reports as worn.
				if (!IsEquipped())
				{
					return false;
				}
				if (!ItemHelper.EnableEnchant(this))
				{
					return false;
				}
				return true;
			}
		}
		public bool EnableBreakLimit
		{
			get
			{
				if (MainCategory != PParamData_One.ItemMainCategory.IC_Main_Equipment)
					return false;
				if (!IsEquipped())
					return false;
				if (false == ItemHelper.EnableBreakLimit(this))
				{
					return false;
				}
				return true;
			}
		}
		public bool EnableUniqueCraft
		{
			get
			{
				if (false == ItemHelper.EnableUniqueCraft(this))
					return false;

				return true;
			}
		}
		public bool EnableEnchantPlus
		{
			get
			{
				if (false == ItemHelper.EnableEnchantPlus(this, true))
					return false;

				return true;
			}
		}
		/// <summary>
		/// Every item must be equipment of Myth grade or above, with no usage period and not
		/// locked. Upgrade, artifact material and artifact blood material sub-grades pass without
		/// further checks. Any other item is rejected if AcquireType is 1, if no UniqueEnchantBase
		/// row matches its grade, or if EnchantLV is below that row's UniqueConditionLv, so
		/// condition level 7 against enchant level 5 fails.
		/// </summary>
		public bool UniqueCraftCheck
		{
			get
			{
				if (Data.MainCategory != (int)PParamData_One.ItemMainCategory.IC_Main_Equipment)
					return false;
				if (Data.Grade < (int)PParamData_One.Grade.GD_Myth)
					return false;
				if (true == IsPeriod())
					return false; // 기간제 장비는 아티펙트 승급 재료로 사용할 수 없다.
				if (true == IsLock)
					return false; // 잠긴 장비는 사용할 수 없다.

				// 승급장비 또는 승급재료가 아니면, 확인
				if (SubGrade != (int)PParamData_One.GradeSub.SGD_Upgrade && SubGrade != (int)PParamData_One.GradeSub.SGD_ArtifactMaterial && SubGrade != (int)PParamData_One.GradeSub.SGD_ArtifactBloodMaterial)
				{
					// 클리어 보상으로 획득한 장비는 사용할 수 없다.
					if (AcquireType == 1)
						return false;

					// 해당 장비의 제작 조건을 만족하지 않으면 사용할 수 없다.
					PParamData_One.Data_UniqueEnchantBase pparam = PParam.FindData<int, PParamData_One.Data_UniqueEnchantBase>(PParam.Instance.GetAllData_UniqueEnchantBase(), (PParamData_One.Data_UniqueEnchantBase x) => { return x.Grade == Data.Grade; });
					if (null == pparam) return false;
					if (pparam.UniqueConditionLv > EnchantLV)
						return false;
				}

				return true;
			}
		}
		/// <summary>
		/// 마력석이 있는지 여부
		/// </summary>
		public bool HasJewel
		{
			get
			{
				// Any link whose ItemIdx differs from INVALID_ITEM_IDX counts. Unlike
				// GetJewelStatInfoList, this does not check for a null list or look the jewel up.
				for (int i = 0; i < _db_data.JewelLinkList.Count; i++)
				{
					if (_db_data.JewelLinkList[i].ItemIdx != Constants.INVALID_ITEM_IDX)
						return true;
				}
				return false;
			}
		}

		private PParamData_One.Data_Item _pparamData = null;
		/// <summary>
		/// Set to true by the constructor and cleared only by SetOldItem.
		/// </summary>
		private bool _newBadge = false;
		private float _coolTime; // 아이템 쿨타임
		private float _cooldownTimer; // 아이템 쿨타임 진행상태
		private ItemData _db_data = null;
		/// <summary>
		/// Created only for items whose table row had a usage period at construction; null
		/// otherwise.
		/// </summary>
		private ItemPeriodInfo _periodInfo = null;
		private List<RemoteSocketInfo> _remoteSocketInfoList;
	}
}
