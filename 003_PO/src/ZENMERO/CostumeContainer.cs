/*
 * Holds the client's costume state for the costume screens. This covers owned costumes keyed by
 * PParamID, the PParamIDs currently equipped, card view models for the full and filtered lists,
 * the selected card, the selected dress and weapon, and enchant rows grouped by enchant group.
 * CostumeCardItemData combines one costume table row with ownership and piece counts, and derives
 * badge and enchant flags from account currency, items and badges. CostumeStatInfoTable groups
 * per-level costume effects by enchant group ID, with each group a list indexed by level.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using PO;

namespace ZENMERO {
	/// <summary>
	/// One card in the costume list; its derived flags read live account data on every access.
	/// </summary>
	public class CostumeCardItemData
	{
		/// <summary>
		/// 착용여부를 리턴합니다
		/// </summary>
		public bool isActive;

		/// <summary>
		/// 현재 파편 갯수
		/// </summary>
		public int currPieceCount;

		/// <summary>
		/// 합성에 필요한 파편 갯수
		/// </summary>
		public int requirePieceCount;

		/// <summary>
		/// PParam 데이터 인스턴스외에 얻을수 있는 데이터
		/// </summary>
		public Data_CostumeInfo pparamData;

		/// <summary>
		/// 총 보유한 정보가 있을때 해당 정보를 리턴합니다
		/// isActive가 true 일때만 값이 존재합니다
		/// </summary>
		public Shared.CostumeData costumeData;

		/// <summary>
		/// 최대 강화단계에 도달 여부입니다
		/// 강화 가능 여부 판단시 사용합니다
		/// </summary>
		public bool isEnchantMax;

		/// <summary>해당 강화에 필요한 파편을 보유하고 있는 경우</summary>
		public bool IsObtainable
		{
			get
			{
				// Example: 10 pieces required and 10 held gives true, and holding more also
				// passes. An active costume is never obtainable.
				return ! isActive && ! (currPieceCount < requirePieceCount);
			}
		}

		/// <summary>강화가 가능한 경우(강화파츠, 골드량이 충분함)</summary>
		public bool IsEnchantable
		{
			get
			{
				// A costume that is not owned, or is already at the maximum level, cannot be
				// enchanted. isEnchantMax must be correct, since the lookup below fails when the
				// level is past the group's list.
				if(null == costumeData || false == isActive || isEnchantMax)
					return false;

				// The group's list is indexed by the current EnchantLevel, so entry n holds the
				// cost of enchanting from level n. A missing group throws.
				Data_CoustumeEnchantInfo enchantInfo = PO.Singleton<PO.Account>.Instance.CostumeContainer.DicEnchantInfo[pparamData.EnchantGroupID][(int)costumeData.EnchantLevel];
				if (PO.Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < enchantInfo.NeedGold) // 강화에 필요한 머니가 부족한 경우
					return false;

				bool check = true;
				
				// Reads NeedItemID_1..3 and NeedItemAmount_1..3 by field name through reflection.
				// The first ID of 0 ends the list, and any shortfall makes the result false.
				for (int needIndex = 1; needIndex <= 3; ++needIndex) // 강화에 필요한 파츠
				{
					int needItemID = (int)enchantInfo.GetType().GetField(string.Format("NeedItemID_{0}", needIndex)).GetValue(enchantInfo);
					int needItemAmount = (int)enchantInfo.GetType().GetField(string.Format("NeedItemAmount_{0}", needIndex)).GetValue(enchantInfo);

					if(0 == needItemID)
						break;

					if (PO.Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(needItemID) < needItemAmount)
						check = false;
				}
				return check;
			}
		}

		/// <summary> PParam Type</summary>
		public CostumeType Type
		{
			get
			{
				return (CostumeType)pparamData.Type;
			}
		}

		/// <summary>new 상태 여부(new UI 표시 및 코스튬 교환하기 체크)</summary>
		public bool IsNewBadge
		{
			get
			{
				if(null == costumeData || false == isActive )
					return false;
				else
					return PO.UI.BadgeManager.Contain(PO.UI.BadgeType.Costume, costumeData.PParamID );
			}
		}

		/// <summary>코스튬 레벨 조건을 체크하지 않는 배지의 경우</summary>
		public bool IsAlwayBadge
		{
			get
			{
				bool enchatbable = false;
				// Enchantability counts only once the current hero's Level + BeyondLevel reaches
				// Config.CostumeBadgeLevel; obtainability counts at any level.
				if ((PO.Singleton<PO.Account>.Instance.CurrentHeroData.Level + PO.Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel) >= Config.CostumeBadgeLevel)
				{
					enchatbable = IsEnchantable;
				}

				return IsObtainable || enchatbable;
			}
		}

	}

	public class CostumeEffectData {
		/// <summary>
		/// 코스튬 효과 정보를 보유한 pparamID
		/// </summary>
		public int statPParamID;

		/// <summary>
		/// 해당 효과의 수치 값(statPParamID 를 따로 체크해서 어떤종류의 statID인지 판단)
		/// </summary>
		public int statValue;

		/// <summary>
		/// 오픈레벨
		/// </summary>
		public int openLevel;

		/// <summary>
		/// 해당 레벨에 도달하지 못햇을때 잠김 효과
		/// </summary>
		public bool isLock;
	}

	/// <summary>
	/// Effects that belong to one enchant level of a stat group.
	/// </summary>
	public class StatInfoPerLevel {
		public int level;
		public List<CostumeEffectData> CostumeEffectDatas = new List<CostumeEffectData>();
	}

	public class CostumeStatGroup
	{
		/// <summary>
		/// 그룹 id - EnchantGroupID
		/// </summary>
		public int groupID;

		/// <summary>
		/// StatInfoPerLevelList[0] 에는 0일때의 값이 들어간다(0=null) StatInfoPerLevelList[1] 은 1일때
		/// </summary>
		public List<StatInfoPerLevel> listStatInfoPerLevel = new List<StatInfoPerLevel>();

		public StatInfoPerLevel GetLevelData(int level)
		{
			// Indexes by level directly, so a level past the list throws
			// ArgumentOutOfRangeException.
			return listStatInfoPerLevel[level];
		}
	}

	public class CostumeStatInfoTable
	{
		public Dictionary<int, CostumeStatGroup> dicCostumeStatGroup = new Dictionary<int,CostumeStatGroup>();

		public CostumeStatGroup GetGroup(int groupID)
		{
			// Throws KeyNotFoundException for an unknown group; call Exists first when the group
			// may be missing.
			return dicCostumeStatGroup[groupID];
		}

		public void AddGroup(int groupID, CostumeStatGroup costumeStatGroup)
		{
			// Throws if the group ID is already present.
			dicCostumeStatGroup.Add(groupID, costumeStatGroup);
		}
		public bool Exists(int groupID)
		{
			return dicCostumeStatGroup.ContainsKey(groupID);
		}
	} 


	public class CostumeContainer
	{
		public enum ListShowType
		{
			Dress,
			Weapon,
		}

		public enum ListFilterType
		{
			/// <summary>
			/// 전체보기
			/// </summary>
			All,
			/// <summary>
			/// 착용 가능
			/// </summary>
			Activated,
			/// <summary>
			/// 착용 불가
			/// </summary>
			Inactivate,
		}

		/// <summary>
		/// Owned costumes keyed by PParamID.
		/// </summary>
		private Dictionary<int, Shared.CostumeData> _dicHaveCostume = new Dictionary<int, Shared.CostumeData>();
		/// <summary>
		/// Equipped costumes as PParamIDs. Each is expected to be a key of _dicHaveCostume, which
		/// GetEquippedCostumeData relies on.
		/// </summary>
		private List<int> _listCurrEquippedCostumePParamID = new List<int>();
		private List<Data_CostumeInfo> _listDress = new List<Data_CostumeInfo>();
		public List<Data_CostumeInfo> ListDress
		{
			get { return _listDress; }
			set { _listDress = value; }
		}

		private List<Data_CostumeInfo> _listWeapon = new List<Data_CostumeInfo>();
		public List<Data_CostumeInfo> ListWeapon
		{
			get { return _listWeapon; }
			set { _listWeapon = value; }
		}

		private ListShowType _currShowType;
		public ListShowType CurrShowType
		{
			get { return _currShowType; }
			set { _currShowType = value; }
		}

		private ListFilterType _currFilterType;
		public ListFilterType CurrFilterType
		{
			get { return _currFilterType; }
			set { _currFilterType = value; }
		}

		private List<CostumeCardItemData> _listCostumeCardData = new List<CostumeCardItemData>();
		public List<CostumeCardItemData> ListCostumeCardData
		{
			get { return _listCostumeCardData; }
			set { _listCostumeCardData = value; }
		}

		private List<CostumeCardItemData> _listFilteredCostumeCardData = new List<CostumeCardItemData>();
		public List<CostumeCardItemData> ListFilteredCostumeCardData
		{
			get { return _listFilteredCostumeCardData; }
			set { _listFilteredCostumeCardData = value; }
		}
		
		//====================================================================//
		//						CostumeCardListPage Property				  //
		//====================================================================//
		private int _currSelectCardIdx = -1;
		public int CurrSelectCardIdx
		{
			get { return _currSelectCardIdx; }
			set { _currSelectCardIdx = value; }
		}

		/// <summary>
		/// PParamID of the selected card, which GetSelectCardItemIndex and GetSelectCardItemData
		/// look up in the filtered list; it is 0 until set.
		/// </summary>
		private int _currSelectCardDataPParamID = 0;
		public int CurrSelectCardDataPParamID
		{
			get { return _currSelectCardDataPParamID; }
			set { _currSelectCardDataPParamID = value; }
		}


		//====================================================================//
		//						CostumeChangePage Property				  //
		//====================================================================//
		private int _selectDressPParamID = 0;
		/// <summary>
		/// Together with the dress field above, keeps one selection per list type, so switching
		/// between Dress and Weapon keeps each side's choice.
		/// </summary>
		private int _selectWeaponPParamID = 0;

		private List<CostumeEffectData> _listPossessionEffect = new List<CostumeEffectData>();
		public List<CostumeEffectData> ListPossessionEffect
		{
			get { return _listPossessionEffect; }
			set { _listPossessionEffect = value; }
		}

		/// <summary>지급하는 코스튬 정보(Lua)보유한 코스튬만 들어있다</summary>
		public Dictionary<int, Shared.CostumeData> GetHaveCostumeList()
		{
			return _dicHaveCostume;
		}
		public void AddHaveCostume(Shared.CostumeData costumeData)
		{
			// Add throws on a duplicate PParamID; UpdateHaveCostume inserts or replaces instead.
			_dicHaveCostume.Add(costumeData.PParamID, costumeData);
		}
		public void UpdateHaveCostume(Shared.CostumeData costumeData)
		{
			_dicHaveCostume[costumeData.PParamID] = costumeData;
		}
		public void ClearHaveCostume()
		{
			_dicHaveCostume.Clear();
		}

		public List<int> GetCurrEquippedCostumePParamIDList()
		{
			return _listCurrEquippedCostumePParamID;
		}
		public void AddCurrEquippedCostumePParamID(int pparamID)
		{
			// Duplicates are not checked, and Remove drops only the first matching entry.
			_listCurrEquippedCostumePParamID.Add(pparamID);
		}
		public void RemoveCurrEquippedCostumePParamID(int pparamID)
		{
			_listCurrEquippedCostumePParamID.Remove(pparamID);
		}
		public void ClearCurrEquippedCostume()
		{
			_listCurrEquippedCostumePParamID.Clear();
		}

		public void Clear()
		{
			// Clears only the owned and equipped data; card lists, selections, enchant info and
			// the stat table stay as they are.
			_dicHaveCostume.Clear();
			_listCurrEquippedCostumePParamID.Clear();
		}

		public int GetFilteredCostumeCardItemIndex(int pparamID)
		{
			// Returns -1 when the PParamID is not in the filtered list.
			return _listFilteredCostumeCardData.FindIndex(x => x.pparamData.ID == pparamID);
		}

		public int GetSelectCardItemIndex()
		{
			return GetFilteredCostumeCardItemIndex(_currSelectCardDataPParamID);
		}

		public CostumeCardItemData GetFilteredCostumeCardItemData(int pparamID)
		{
			// Returns null when nothing matches; GetCostumeCardItemData does the same over the
			// unfiltered list.
			return _listFilteredCostumeCardData.Find(x => x.pparamData.ID == pparamID);
		}
		public CostumeCardItemData GetCostumeCardItemData(int pparamID)
		{
			return _listCostumeCardData.Find(x => x.pparamData.ID == pparamID);
		}

		public bool ExistsFilteredCostumeCardItemData(int pparamID)
		{
			return _listFilteredCostumeCardData.Exists(x => x.pparamData.ID == pparamID);
		}

		public CostumeCardItemData GetSelectCardItemData()
		{
			return GetFilteredCostumeCardItemData(_currSelectCardDataPParamID);
		}


		//====================================================================//
		//						CostumeChangePage Functions				  //
		//====================================================================//
		private Dictionary<int, List<Data_CoustumeEnchantInfo>> _dicEnchantInfo = new Dictionary<int, List<Data_CoustumeEnchantInfo>>();
		/// <summary>
		/// key : Data_CoustumeEnchantInfo.GroupID
		/// value : Data_CoustumeEnchantInfo
		/// </summary>
		public Dictionary<int, List<Data_CoustumeEnchantInfo>> DicEnchantInfo
		{
			get { return _dicEnchantInfo; }
			set { _dicEnchantInfo = value; }
		}

		public int GetCostumeEnchantMaxLevel(int groupID)
		{
			// The list count serves as the maximum level, so valid EnchantLevel indexes run from 0
			// to count minus 1.
			return _dicEnchantInfo[groupID].Count;
		}

		public List<Shared.CostumeData> GetEquippedCostumeData()
		{
			// Builds a new list on each call, in equip order, and throws KeyNotFoundException if
			// an equipped ID is not owned.
			List<Shared.CostumeData> tmp = new List<Shared.CostumeData>();

			for (int i = 0; i < _listCurrEquippedCostumePParamID.Count; ++i)
			{
				tmp.Add(_dicHaveCostume[_listCurrEquippedCostumePParamID[i]]);
			}

			return tmp;
		}

		public int GetEquippedCostumeTypeToPParamID(CostumeType costumeType)
		{
			// Looks up each equipped ID's table Type and returns the first match, or 0 when
			// nothing of that type is equipped.
			for (int i = 0; i < _listCurrEquippedCostumePParamID.Count; ++i)
			{
				var findPPID = _listCurrEquippedCostumePParamID[i];
				if (PParam.Instance.GetData_CostumeInfo(findPPID).Type == (int)costumeType)
				{
					return findPPID;
				}
			}

			return 0;
		}

		public void SetSelectCostumePParamID(int pparamID)
		{
			// Sets the card selection and also the stored slot for the list type currently shown.
			_currSelectCardDataPParamID = pparamID;

			if (CurrShowType == ListShowType.Dress)
				_selectDressPParamID = pparamID;
			else if (CurrShowType == ListShowType.Weapon)
				_selectWeaponPParamID = pparamID;
		}

		public void SetSelectCostumePParamID(CostumeType costumeType, int pparamID)
		{
			// Only CT_Body and CT_Weapon are stored, matching Dress and Weapon. Other types are
			// ignored, and the card selection is left unchanged.
			if (costumeType == CostumeType.CT_Body)
				_selectDressPParamID = pparamID;
			else if (costumeType == CostumeType.CT_Weapon)
				_selectWeaponPParamID = pparamID;
		}

		public int GetSelectCostumePParamID()
		{
			if (CurrShowType == ListShowType.Dress)
				return _selectDressPParamID;
			if (CurrShowType == ListShowType.Weapon)
				return _selectWeaponPParamID;
			return 0;
		}

		public int GetSelectCostumePParamID(ListShowType listShowType)
		{
			if (listShowType == ListShowType.Dress)
				return _selectDressPParamID;
			if (listShowType == ListShowType.Weapon)
				return _selectWeaponPParamID;
			return 0;
		}

		/// <summary>
		/// 코스튬 교환하기 팝업 종료시 뜬 배지 제거(Dress -> Weapon or Weapon -> Dress)
		/// </summary>
		public void RemoveBadgeByListShowType(ListShowType type)
		{
			// Searches the unfiltered card list, mapping Dress to CT_Body and Weapon to CT_Weapon.
			// It removes the badge only from cards that currently show New.
			List<CostumeCardItemData> itemDatas = _listCostumeCardData.FindAll(
				v => v.pparamData.Type == (type == ListShowType.Dress ? (int)CostumeType.CT_Body : (int)CostumeType.CT_Weapon) && v.IsNewBadge);
			for (int i = 0; i < itemDatas.Count; ++i)
			{
				PO.UI.BadgeManager.RemoveBadge(PO.UI.BadgeType.Costume, itemDatas[i].pparamData.ID);
			}
		}

		private CostumeStatInfoTable _costumeStatInfoTable = new CostumeStatInfoTable();

		public CostumeStatInfoTable CostumeStatInfoTable
		{
			get { return _costumeStatInfoTable; }
			set { _costumeStatInfoTable = value; }
		}
	}
}
