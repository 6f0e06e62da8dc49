/*
 * Combines one wing's server record with its parameter-table row to derive the enchant level, the
 * ether cap for that level and up to three equip stats. Both constructors and UpdateWingInfo end
 * by recomputing this state, while EnchantWingByEther does so only once accumulated ether reaches
 * the cap. When a row lacks a stat option, the lookup follows the transcendence chain to later
 * rows.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;

namespace PO
{	
	public class WingData
	{
		//========================
		// member variable
		//========================
		public Shared.WingData _db_data = null; 		//서버에서 받아온 정보.
		PParam3.PParamData_One.Data_WingInfo	_wingInfoData = null; 		//피파람 정보.
		
		/// <summary>
		/// False for the dummy constructor and set true by each UpdateWingInfo that gets past the
		/// ID checks; every UI property returns false while it is false.
		/// </summary>
		bool	_hasItem = false;
		int		_level = 1;		//보유한 에테르만큼 지금 레벨 암사용.
		int		_maxEther = 0;	//레벨에따른 최대 에테르.
		
		List<WingStatInfo_Equip> _equipStatList = new List<WingStatInfo_Equip>();
		
		public long DB_Idx						{get{return _db_data.WingIdx;}}
		public bool IsEquipped					{get{return _db_data.IsEquipped;}}
		
		public int PParamID 					{get{return _db_data.PParamID;}}
		public int GroupID						{get{return _wingInfoData.ListGroup;}}
		
		public int Ether						{get{return _db_data.AccEther;}}
		public int MaxEther						{get{return _maxEther;}}
		public bool HasItem						{get{return _hasItem;}}
		public int	EnchantLevel				{get{return _level;}}
		public PParam3.PParamData_One.Data_WingInfo WingPParamData {get{return _wingInfoData;}}
		
		//========================
		// Init
		// ========================
		public WingData( int pparamID )       //더미 데이터용
		{
			_db_data					= new Shared.WingData();
			_db_data.WingIdx 			= -1;
			_db_data.PParamID			= pparamID;
			_db_data.AccEther			= 0;
			_db_data.IsEquipped			= false;
			
			_level						= 1;
			_maxEther					= Logic.Wing.GetWingMaxEther(_level);
			_wingInfoData				= PParam.Instance.GetData_WingInfo(_db_data.PParamID);
			_calcStatInfo();
		}
		
		public WingData(Shared.WingData wingData)       //서버 데이터용
		{
			_db_data					= wingData;
			_wingInfoData				= PParam.Instance.GetData_WingInfo(_db_data.PParamID);

			this.UpdateWingInfo(wingData);
		}

		// shared wing data
		public Shared.WingData GetSharedWingData()
		{
			return this._db_data;
		}
		
		//========================
		// functions.
		// ============================
		public void UpdateWingInfo(Shared.WingData wingData)
		{
			// A different wing ID is taken only when its table row exists and its grade is not
			// lower than the current one; otherwise the whole update is ignored and the old record
			// stays.
			if( _db_data.PParamID != wingData.PParamID )
			{
				PParam3.PParamData_One.Data_WingInfo newWingInfoData			= PParam.Instance.GetData_WingInfo(wingData.PParamID);
				if( newWingInfoData == null )
					return;
				
				if( newWingInfoData.Grade < _wingInfoData.Grade )
					return;
				
				_wingInfoData				= newWingInfoData;
			}
			_db_data						= wingData;
			_hasItem						= true;
			//에테르 정보는 다시 갱신.
			_level							= Logic.Wing.GetWingLevelByTotalEther( _db_data.AccEther );
			_maxEther						= Logic.Wing.GetWingMaxEther(_level);
			_calcStatInfo();
		}
		
		//스텟 정보를 받아온다.
		public List<WingStatInfo_Equip> GetWingEquipStatInfoList()
		{
			return _equipStatList;
		}
		
		//에테르를 장착하여 날개 레벨업을 한다
		public bool EnchantWingByEther(int deltaEther)
		{
			_db_data.AccEther	+= deltaEther;
			
			// Example: with cap 100, a stored 90 plus a delta of 20 gives 110, which reaches the
			// cap, so level, cap and stats are recomputed and true is returned; below the cap only
			// the total changes.
			if( _db_data.AccEther >= _maxEther )
			{
				_level				= Logic.Wing.GetWingLevelByTotalEther( _db_data.AccEther );
				_maxEther			= Logic.Wing.GetWingMaxEther(_level);
				_calcStatInfo();
				
				return true;
			}

			return false;
		}
		
		//========================
		// private functions
		// ========================
		void _calcStatInfo()
		{
			_equipStatList.Clear();
			
			// Slots 0 to 2 are the basic option and the two sub-options; slots with no result are
			// skipped, so the list may hold fewer than three entries.
			for(int maxStat=3, statIndex=0; statIndex<maxStat; ++statIndex )
			{
				WingStatInfo_Equip wingStatInfo		= _findStatData( statIndex );
				if( wingStatInfo != null )
					_equipStatList.Add(wingStatInfo);
			}
		}

		WingStatInfo_Equip _findStatData(int optionIndex)
		{
			int curPParamID								= this.PParamID;		//계산할 날개 파라미터
			int curLevel								= this.EnchantLevel;	//계산할 날개의 레벨
			// Starts true and turns false once the search moves past the wing's own row; an
			// unowned wing always ends with false.
			bool isLock									= true;
			
			WingStatInfo_Equip wingStatInfo				= null;
			
			PParam3.PParamData_One.Data_WingInfo wingInfoData	= null;
			int statID									= 0;
			int statValue								= 0;
			
			int loopCount								= 0;
			while(true)
			{
				// The check runs before the increment, so at most 11 rows are read; a twelfth pass
				// logs and returns null, because no stat object has been built yet.
				if( loopCount++ > 10 )
				{
					Logger.error("날개 스탯 {0}번째 인덱스 데이터를 찾는데 10번 넘개 루프 하고 있다.", optionIndex);
					return wingStatInfo;
				}

				wingInfoData						= PParam.Instance.GetData_WingInfo( curPParamID );
				if( wingInfoData == null )
					return null;
				
				statID								= 0;
				statValue							= 0;
				
				if( optionIndex == 0 && wingInfoData.BasicOption != 0 ) 
				{
					statID							= wingInfoData.BasicOption;										
					// Example: value 100, per-level add 5 and level 3 give 100 + 15 = 115 before
					// the int cast.
					statValue						= (int)(wingInfoData.BasicOptionValue + wingInfoData.BasicOptionValueAdd * curLevel);
					
					break;
				}
				
				if( optionIndex == 1 && wingInfoData.SubOption_1 != 0 ) 
				{
					statID							= wingInfoData.SubOption_1;										
					statValue						= (int)(wingInfoData.SubOptionValue_1 + wingInfoData.SubOptionValueAdd_1 * curLevel);
					
					break;
				}
				
				if( optionIndex == 2 && wingInfoData.SubOption_2 != 0 ) 
				{
					statID							= wingInfoData.SubOption_2;										
					statValue						= (int)(wingInfoData.SubOptionValue_2 + wingInfoData.SubOptionValueAdd_2 * curLevel);
					
					break;
				}

				// The option is missing on this row, so the search moves to the row it transcends
				// into, valued at this row's MaxLevel; the reported grade becomes that of the row
				// where the option is found.
				curLevel							= wingInfoData.MaxLevel;
				isLock								= false;
				curPParamID							= wingInfoData.TranscendenceResultID;
			}
						
			//날개를 갖고 있지 않으면 잠금 처리.
			if( _hasItem == false )
			{
				isLock								= _hasItem;
			}
			wingStatInfo							= new WingStatInfo_Equip( (PParam3.PParamData_One._ID_StatInfo)statID, statValue, wingInfoData.Grade, isLock);
			
			return wingStatInfo;
		}


		// UI 관련 함수들
		public bool IsActiveBadge
		{
			get
			{
				// An owned wing at max level shows the badge while a further transcendence exists;
				// below max level the badge follows EnableAddEther.
				if( HasItem == false ) return false;
				if( IsMaxLevel )
					return !this.IsMaxGrade;
				return EnableAddEther;
			}
		}
		public bool EnableAddEther
		{
			get
			{
				if( HasItem == false ) return false;
				if( IsMaxLevel ) return false;

				int currentEther	= Singleton<Account>.Instance.getCurrency(CurrencyType.Ether);
				int maxEther		= Logic.Wing.GetMaxEther();
				
				return currentEther >= maxEther;
			}
		}

		public bool IsMaxLevel
		{
			get
			{
				if( HasItem == false ) return false;
				return EnchantLevel >= WingPParamData.MaxLevel;
			}
		}

		public bool IsMaxGrade
		{
			get
			{
				if( HasItem == false ) return false;
				return WingPParamData.TranscendenceResultID == 0;
			}
		}
		
		public bool IsNewBadge 
		{
			get 
			{
				return _hasItem && PO.UI.BadgeManager.Contain(UI.BadgeType.Wing, WingPParamData.ID);
			}
		}
		
		
		
	}
}
