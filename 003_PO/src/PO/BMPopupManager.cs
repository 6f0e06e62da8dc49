/*
 * Chooses which shop promotion popups to show and shows them one at a time. Init runs once and
 * groups every popup group from the config tables by trigger type; it also reloads each group's
 * last open time from a per-account, per-hero file. OpenBMPopup keeps the groups whose trigger
 * arguments and hero level range match, then asks the server for their goods. ResShopGoodsList
 * drops goods that are ended or sold out, picks one popup per group, skips groups still inside the
 * reopen interval, and queues the rest by PopupOrder. Update takes one queued entry per call when
 * no cutscene, talk box or popup is open, opens it, and saves the open times.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PParam3;

namespace PO
{
	using PO.UI;

	/// <summary>
	/// Save format for the open times, stored as two parallel lists. Entry i of popupGroupIDs
	/// belongs with entry i of prevOpenTimes.
	/// </summary>
	[Serializable]
	public class BMPopupPrevOpenTimeData
	{
		public List<int> popupGroupIDs;
		/// <summary>
		/// DateTime.ToBinary values, which Init turns back into times with DateTime.FromBinary.
		/// </summary>
		public List<long> prevOpenTimes;
	}
	
	/// <summary>
	/// Return and level-up events recorded as flags for later. OpenReserveBMPopup turns each set
	/// flag into an OpenBMPopup call and then clears the flag.
	/// </summary>
	public class ReserveBMPopupInfo
	{
		public bool IsReturnArena = false;
		public bool IsReturnDeathMatch = false;
		public bool IsReturnStroy = false;
		public bool IsReturnOccupy = false;

		public bool IsLevelUp = false;
		/// <summary>
		/// Read only when IsLevelUp is set. It is passed as the boxed short that the BM_LevelUp
		/// filter unboxes.
		/// </summary>
		public short Level;
	}

	/// <summary>
	/// BMPopupManager 클래스에서 사용할 데이터 구조체
	/// </summary>
	public class ActiveBMPopupInfo
	{
		public int groupID; // Data_BMPopupGroup.GroupID
		/// <summary>
		/// The popup row from the config table, which carries PopupOrder and the IAP goods indices.
		/// </summary>
		public PParamData_One.Data_BMPopup pparamData;
		public Shared.ShopGoods shopGoods;
	}

	public class ActiveAdvertiseBMPopupInfo
	{
		/// <summary>
		/// A queued entry for the advertise queue, which Update shows only when the regular queue
		/// is empty.
		/// </summary>
		public ActiveBMPopupInfo activeBmPopupInfo;
		public Shared.AdvertiseData advertiseData;
	}

	/// <summary>
	/// BMPopupManager class에서 사용할 내부 데이터 구조체
	/// </summary>
	public class BMPopupInfo
	{
		/// <summary>
		/// One config group paired with the popup row that its PopupID points to.
		/// </summary>
		public PParamData_One.Data_BMPopupGroup groupPParamData;
		public PParamData_One.Data_BMPopup popupPParamData;
	}

	/// <summary>
	/// BM팝업(캐쉬팝업)을 활성화하는 담당 클래스
	/// </summary>
	public class BMPopupManager : Singleton<BMPopupManager>
	{
		// 가능할지도 모르는 BMPopup 리스트
		private List<BMPopupInfo> _maybeActiveBMPopupInfos;

		// 현재 활성된 BMPopup
		private ActiveBMPopupInfo _currentActiveBMPopupInfo;

		/// <summary>
		/// Maps each trigger type to every config group with that ActiveType. Init fills it once,
		/// and OpenBMPopup only reads it.
		/// </summary>
		private Dictionary<PParamData_One.BMActiveType, List<BMPopupInfo>> _bmPopupInfos =
			new Dictionary<PParamData_One.BMActiveType, List<BMPopupInfo>>(Comparer.BMActiveTypeComparer.Instance);
		// BM 팝업 그룹별 이전에 오픈된 시간
		private Dictionary<int, DateTime> _bmPopupGroupPrevOpenTimes = new Dictionary<int, DateTime>();
				
		// 예약된 BM 팝업
		private List<ActiveBMPopupInfo> _reserveActiveBMPopupInfos = new List<ActiveBMPopupInfo>();

		// 예약된 광고 BM 팝업
		private List<ActiveAdvertiseBMPopupInfo> _reserveActiveAdvertiseBMPopupInfos = new List<ActiveAdvertiseBMPopupInfo>();

		// 예약된 BM 팝업
		private ReserveBMPopupInfo _reserveBMPopupInfo = new ReserveBMPopupInfo();
		/// <summary>
		/// The same instance lives for the whole manager, so flags set through this property stay
		/// until OpenReserveBMPopup clears them.
		/// </summary>
		public ReserveBMPopupInfo ReserveBMPopupInfo { get { return _reserveBMPopupInfo; } }

		/// <summary>
		/// 초기화
		/// </summary>
		private bool _isInited;
		/// <summary>
		/// Guarded by _isInited, so only the first call does any work. It needs Account's
		/// AccountIDX and CurrentHeroData to exist, because the save file name is built from them.
		/// </summary>
		public void Init()
		{
			if (_isInited)
                return;

			string keyAccountIDX = Account.Instance.AccountIDX.ToString();
			string keyHIDX = Account.Instance.CurrentHeroData.HIDX.ToString();
			string fileName = string.Format("PrevOpenTime_{0}_{1}", keyAccountIDX, keyHIDX);

			BMPopupPrevOpenTimeData prevOpenTimeData = null;
			// Null means there is no save yet, and every group then starts at new DateTime(). That
			// is year 1, so the reopen interval has always passed and the group is eligible at
			// once.
			object loadData = Utility.LoadFileToPersistentDataPath(fileName, "BMPopup");
			if (loadData != null)
            {
                prevOpenTimeData = (BMPopupPrevOpenTimeData)loadData;
            }

			Dictionary<int, PParamData_One.Data_BMPopupGroup>.Enumerator it = PParam.Instance.GetAllData_BMPopupGroup().GetEnumerator();
			while (it.MoveNext())
			{
				// 팝업 그룹 pparam
				PParamData_One.Data_BMPopupGroup groupPParamData = it.Current.Value;
				// 팝업 활성 조건 타입
				PParamData_One.BMActiveType activeType = (PParamData_One.BMActiveType)groupPParamData.ActiveType;

				// 조건부 B.M 팝업 정보 리스트
				List<BMPopupInfo> popupInfoList = null;
				if (_bmPopupInfos.TryGetValue(activeType, out popupInfoList) == false)
				{
					popupInfoList = new List<BMPopupInfo>();
					_bmPopupInfos.Add(activeType, popupInfoList);
				}
                
                // 조건에 맞는 pparam 데이터 생성
                BMPopupInfo popupInfo = new BMPopupInfo();
				// The info is added to the list before its fields are set. This works because the
				// list holds the reference.
				popupInfoList.Add(popupInfo);

                popupInfo.groupPParamData = groupPParamData;
				popupInfo.popupPParamData = PParam.Instance.GetData_BMPopup(groupPParamData.PopupID);

				// 팝업 그룹별 이전 팝업 열린 시간 추가
                if (false == _bmPopupGroupPrevOpenTimes.ContainsKey(groupPParamData.GroupID))
				{
					// When a save exists but has no entry for this group, nothing is added here.
					// ResShopGoodsList later stamps the group with UtcNow, so the interval counts
					// from that moment.
					if (prevOpenTimeData == null)
					{
						_bmPopupGroupPrevOpenTimes.Add(groupPParamData.GroupID, new DateTime());
					}
					else
					{
						// Linear search for the group's saved entry. The first match wins.
						for (int i = 0; i < prevOpenTimeData.popupGroupIDs.Count; ++i)
						{
							if (prevOpenTimeData.popupGroupIDs[i] == groupPParamData.GroupID)
							{
								DateTime prevOpenTime = DateTime.FromBinary(prevOpenTimeData.prevOpenTimes[i]);
								_bmPopupGroupPrevOpenTimes.Add(groupPParamData.GroupID, prevOpenTime);
								break;
							}
						}
					}
				}
			}

			_isInited = true;
		}

		/// <summary>
		/// Flattens items into the args layout that the BM_ItemGet filter reads: [count, main0,
		/// middle0, grade0, main1, ...]. For two items the array has 7 slots, and item 1 sits at
		/// indices 4, 5 and 6.
		/// </summary>
		public void OpenBMPopupItemGet(List<PParamData_One.Data_Item> items)
		{
			object[] args = new object[(items.Count * 3) + 1];
			args[0] = items.Count;

			for (int i=0; i<items.Count; ++i)
			{
				PParamData_One.Data_Item itemPparam = items[i];
				args[i * 3 + 1] = itemPparam.MainCategory;
				args[i * 3 + 2] = itemPparam.MiddleCategory;
				args[i * 3 + 3] = itemPparam.Grade;
			}

			Singleton<BMPopupManager>.Instance.OpenBMPopup(PParamData_One.BMActiveType.BM_ItemGet, args);
		}

		/// <summary>
		/// BM 팝업을 연다.
		/// </summary>
		public void OpenBMPopup(PParamData_One.BMActiveType activeType, params object[] args)
		{
			// Makes sure the lookup tables exist even if Init was never called directly.
			Init();

			// 조건에 맞는 리스트 찾아오기
			List<BMPopupInfo> popupInfoList;
			// A trigger type with no config groups ends here without a server request.
			if (_bmPopupInfos.TryGetValue(activeType, out popupInfoList) == false)
				return;

			// 조건에 맞는 팝업 그룹 찾기
			List<BMPopupInfo> activeGroupList = popupInfoList.FindAll(delegate (BMPopupInfo x)
			{
				switch (activeType)
				{
				// args[0] must be a boxed short, otherwise the unboxing cast throws.
				// OpenReserveBMPopup passes ReserveBMPopupInfo.Level, which is a short.
				case PParamData_One.BMActiveType.BM_LevelUp:
					short currHeroLevel = (short)args[0];
					if (x.groupPParamData.ActiveParam1 != 0 && // 레벨 조건이 0이면 모든 레벨이 가능하고
						x.groupPParamData.ActiveParam1 != currHeroLevel) // 0이 아니면 현재 레벨과 동일하지 않으면 false
					{
						return false;
					}
					break;
				case PParamData_One.BMActiveType.BM_Revive:
					// Rolled once per group, because the predicate runs for each element.
					// UnityEngine.Random.Range(int, int) excludes the maximum, so rate is 1 to 99.
					// With ActiveParam1 = 30, rates 1 to 30 pass, which gives 30 chances in 99.
					int rate = UnityEngine.Random.Range(1, 100);
					if (x.groupPParamData.ActiveParam1 != 0) // 확률 조건이 0이면 항상 가능하고
					{
						if (rate > x.groupPParamData.ActiveParam1) // 확률에 안걸리면 false
						{
							return false;
						}
					}
					break;
				case PParamData_One.BMActiveType.BM_EndTalk:
					if (x.groupPParamData.ActiveParam1 != 0 && // 대화 id가 0이면 모두 허용
						x.groupPParamData.ActiveParam1 != (int)((PParamData_One._ID_Talk)args[0])) // 0이 아니면 대화id가 동일하지 않으면 false
					{
						return false;
					}
					break;
				case PParamData_One.BMActiveType.BM_MoveShop:
					if (x.groupPParamData.ActiveParam1 != 0 && // 상점 id가 0이면 모두 허용
						x.groupPParamData.ActiveParam1 != (int)((PParamData_One._ID_ShopBase)args[0])) // 0이 아니면 상점id가 동일하지 않으면 false
					{
						return false;
					}
					break;
				case PParamData_One.BMActiveType.BM_ItemGet:
					PParamData_One.ItemMainCategory itemGetActiveMainCategory = (PParamData_One.ItemMainCategory)x.groupPParamData.ActiveParam1;
					PParamData_One.ItemMiddleCategory itemGetActiveMiddleCategory = (PParamData_One.ItemMiddleCategory)x.groupPParamData.ActiveParam2;

					// The group passes if any single item matches all three conditions. None, or a
					// grade of 0, acts as a wildcard for that condition.
					int itemCount = (int)args[0];
 					for (int i=0; i< itemCount; ++i)
					{
						if (itemGetActiveMainCategory != PParamData_One.ItemMainCategory.IC_Main_None &&
							itemGetActiveMainCategory != (PParamData_One.ItemMainCategory)args[i * 3 + 1])
						{
							continue;
						}

						if (itemGetActiveMiddleCategory != PParamData_One.ItemMiddleCategory.IC_Middle_None &&
							 itemGetActiveMiddleCategory != (PParamData_One.ItemMiddleCategory)args[i * 3 + 2])
						{
							continue;
						}

						if (x.groupPParamData.ActiveParam3 != 0 &&
							x.groupPParamData.ActiveParam3 != (int)((PParamData_One.ItemGrade)args[i * 3 + 3]))
						{
							continue;
						}

						return true;
					}

					return false;
				case PParamData_One.BMActiveType.BM_ItemEnchant:
				// args must be [main category, middle category, grade] for a single item.
				case PParamData_One.BMActiveType.BM_ItemPromotion:
					// ActiveParam1~2가 필수
					PParamData_One.ItemMainCategory itemCommonActiveMainCategory = (PParamData_One.ItemMainCategory)x.groupPParamData.ActiveParam1;
					PParamData_One.ItemMiddleCategory itemCommonActiveMiddleCategory = (PParamData_One.ItemMiddleCategory)x.groupPParamData.ActiveParam2;

					if (itemCommonActiveMainCategory != PParamData_One.ItemMainCategory.IC_Main_None &&
						itemCommonActiveMainCategory != (PParamData_One.ItemMainCategory)args[0])
						return false;

					if (itemCommonActiveMiddleCategory != PParamData_One.ItemMiddleCategory.IC_Middle_None &&
						itemCommonActiveMiddleCategory != (PParamData_One.ItemMiddleCategory)args[1])
						return false;

					if (x.groupPParamData.ActiveParam3 != 0 && // 장비 등급이 0이면 모든 등급 허용
						x.groupPParamData.ActiveParam3 != (int)((PParamData_One.ItemGrade)args[2])) // 0이 아니면 장비 등급이 동일하지 않으면 false
						return false;
					break;
				case PParamData_One.BMActiveType.BM_Connect:
				case PParamData_One.BMActiveType.BM_FairyUpgrade:
				case PParamData_One.BMActiveType.BM_RideUpgrade:
				case PParamData_One.BMActiveType.BM_ReturnArena:
				case PParamData_One.BMActiveType.BM_ReturnDeathMatch:
				case PParamData_One.BMActiveType.BM_ReturnOccupy:
				// These triggers have no argument condition. Any group of these types passes this
				// filter.
				case PParamData_One.BMActiveType.BM_ReturnStroy:
					// 플레이 타임 조건은 무조건 true
					return true;		
				default:
					// Trigger types not listed above never match, even if config groups exist for
					// them.
					return false;
				}

				return true;
			});


			// P타입(캐릭터 레벨) 조건 체크
			_maybeActiveBMPopupInfos = activeGroupList.FindAll(delegate (BMPopupInfo x)
			{
				// The hero level range is inclusive at both ends. For example, LevelMin 10 and
				// LevelMax 20 accept levels 10 through 20.
				return x.popupPParamData.LevelMin <= Account.Instance.CurrentHeroData.Level && 
                        Account.Instance.CurrentHeroData.Level <= x.popupPParamData.LevelMax;
			});


			// 서버에 조회할 IAP 상품 고유번호 설정
			List<int> shopGoodsIndices = new List<int>();
			_maybeActiveBMPopupInfos.ForEach(delegate (BMPopupInfo x)
			{
				// Only the Android goods index is sent. ResShopGoodsList matches the returned
				// goods against either the Android or the iOS index.
				shopGoodsIndices.Add(x.popupPParamData.IAPGoodsIndex_Android);
			});

			// 조건에 맞는 팝업 정보가 없다면 조기 리턴
			if (shopGoodsIndices.Count == 0)
				return;

			// 깨끗한 상품 리스트 찾아오기.
			Network.IGameSender sender = Network.Interface.sender<Network.IGameSender>();
			// The result comes back asynchronously in ResShopGoodsList, which reads
			// _maybeActiveBMPopupInfos. A second OpenBMPopup call before that reply replaces the
			// field.
			sender.ReqGetShopGoodsListByIndex(shopGoodsIndices, ResShopGoodsList);
		}

		/// <summary>
		/// error_result is not read. Only the returned list drives the result.
		/// </summary>
		void ResShopGoodsList(Shared.Error_Shop error_result, List<Shared.ShopGoods> shopGoodsList)
		{
			// 클라 재고 수량을 체크해서 상품을 행사 상품을 표시할 지 표시하지 않을지 걸러낸다.
			List<Shared.ShopGoods> validShopGoodsList = shopGoodsList.FindAll(delegate(Shared.ShopGoods x)
			{
				ShopGoodsInfo shopGoodsInfo = new ShopGoodsInfo(x);

				bool isEnd = false;
				if (x.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_None)
				{
					isEnd = false;
				}
				else if (x.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_WaitingHour)
				{
					// For BLT_WaitingHour, goods count as ended once the user count equals 1.
					isEnd = (x.BuyLimitUserCount == 1);
				}
				else
				{
					// Any other limit type counts as ended once the user's count reaches
					// BuyLimitValue1. For example, a value of 3 with a count of 3 means ended.
					isEnd = x.BuyLimitUserCount >= x.BuyLimitValue1;
				}

				bool isSoldOut = false;
				PParamData_One.SellLimitType sellLimitType = (PParamData_One.SellLimitType)x.SellLimitType;
				switch (sellLimitType)
				{
                    case PParamData_One.SellLimitType.SLT_Day:
                    case PParamData_One.SellLimitType.SLT_Hour:
                        // Day and hour sales are sold out once their expiry time has passed.
                        // Server sales are sold out when SellLimitValue2 is 0 or less. Other sell
                        // types are never sold out here.
                        isSoldOut = (shopGoodsInfo.ExpireTime < DateTime.UtcNow);
                        break;
                    case PParamData_One.SellLimitType.SLT_Server:
                        isSoldOut = (x.SellLimitValue2 <= 0);
						break;
				}

				return !isSoldOut && !isEnd;
			});

			// 실행할 BM 팝업 정보 리스트 갱신
			Dictionary<int/*BMPopup.PopupGroupID*/, List<ActiveBMPopupInfo>> activeBMPopupInfos = new Dictionary<int, List<ActiveBMPopupInfo>>();
			validShopGoodsList.ForEach(delegate (Shared.ShopGoods x)
			{
				// GoodsIndex로 _maybeActiveBMPopupGroup 찾기
				BMPopupInfo popupInfo = _maybeActiveBMPopupInfos.Find(delegate (BMPopupInfo y)
				{
					// Find returns the first candidate with a matching index. If two groups share
					// a goods index, only the first group receives the goods.
					return (y.popupPParamData.IAPGoodsIndex_Android == x.Index ||
                            y.popupPParamData.IAPGoodsIndex_IOS == x.Index);
				});

				// 찾았으면 리스트에 추가
				if (popupInfo != null)
				{
					ActiveBMPopupInfo activeInfo = new ActiveBMPopupInfo();
					activeInfo.groupID = popupInfo.groupPParamData.GroupID;
					activeInfo.shopGoods = x;
					activeInfo.pparamData = popupInfo.popupPParamData;

					List<ActiveBMPopupInfo> infoList;
					if (activeBMPopupInfos.TryGetValue(popupInfo.groupPParamData.GroupID, out infoList) == false)
					{
						infoList = new List<ActiveBMPopupInfo>();
						activeBMPopupInfos.Add(popupInfo.groupPParamData.GroupID, infoList);
					}
					infoList.Add(activeInfo);
				}
			});

			// _reserveActiveBMPopupInfos 업데이트
			Dictionary<int/*BMPopup.PopupGroupID*/, List<ActiveBMPopupInfo>>.Enumerator it = activeBMPopupInfos.GetEnumerator();
			while (it.MoveNext())
			{
				// 그룹에서 하나 무작위 선택.
				ActiveBMPopupInfo popupInfo = it.Current.Value.Random();

				// 이전 오픈 시간
				DateTime prevOpenTime;
				if (_bmPopupGroupPrevOpenTimes.ContainsKey(popupInfo.groupID) == false)
				{
					// A group with no stored time is stamped now, so it is skipped on this pass
					// unless the interval is 0 or less.
					prevOpenTime = DateTime.UtcNow;
					_bmPopupGroupPrevOpenTimes.Add(popupInfo.groupID, prevOpenTime);
				}
				else
				{
					prevOpenTime = _bmPopupGroupPrevOpenTimes[popupInfo.groupID];
				}

				// Interval check. With an interval of 60 and a last open at 10:00, a reply at
				// 10:30 skips the group and a reply at 11:00 queues it.
				if (prevOpenTime.AddMinutes(Config.BMPopupOpenIntervalMinuteTime) <= DateTime.UtcNow)
				{
					// Appends to whatever is already queued. The queue is cleared only by
					// ForceOpenBMPopup's reply.
					_reserveActiveBMPopupInfos.Add(popupInfo);
				}
			}

			// Ascending PopupOrder, so the lowest order is shown first by Update.
			_reserveActiveBMPopupInfos.Sort(delegate (ActiveBMPopupInfo a, ActiveBMPopupInfo b)
			{
				return a.pparamData.PopupOrder.CompareTo(b.pparamData.PopupOrder);
			});
		}


		/// <summary>
		/// Each set flag starts its own server request. Their replies all append to the same queue.
		/// </summary>
		public void OpenReserveBMPopup()
		{
			Init();

			if (ReserveBMPopupInfo.IsReturnArena)
			{
				OpenBMPopup(PParamData_One.BMActiveType.BM_ReturnArena);
				// The flag is cleared right after the request is sent, so the same event is not
				// requested twice.
				ReserveBMPopupInfo.IsReturnArena = false;
			}

			if(ReserveBMPopupInfo.IsReturnDeathMatch)
			{
				OpenBMPopup(PParamData_One.BMActiveType.BM_ReturnDeathMatch);
				ReserveBMPopupInfo.IsReturnDeathMatch = false;
			}

			if(ReserveBMPopupInfo.IsReturnOccupy)
			{
				OpenBMPopup(PParamData_One.BMActiveType.BM_ReturnOccupy);
				ReserveBMPopupInfo.IsReturnOccupy = false;
			}

			if(ReserveBMPopupInfo.IsReturnStroy)
			{
				OpenBMPopup(PParamData_One.BMActiveType.BM_ReturnStroy);
				ReserveBMPopupInfo.IsReturnStroy = false;
			}

			if (ReserveBMPopupInfo.IsLevelUp)
			{
				OpenBMPopup(PParamData_One.BMActiveType.BM_LevelUp, ReserveBMPopupInfo.Level);
				ReserveBMPopupInfo.IsLevelUp = false;
			}
		}

		/// <summary>
		/// Expected to run every frame. It opens at most one popup per call, and each guard below
		/// returns while leaving the queue untouched.
		/// </summary>
		public void Update()
		{
			Init();

			if (_reserveActiveBMPopupInfos.Count > 0)
			{
				// 컷씬이 진행중이라면 return
				CinemaDirector.CutsceneManager cutscenePlayer = SingletonMB<World>.Instance.CutsceneManager;
				if (cutscenePlayer != null && cutscenePlayer.IsPlayingCutScene() == true)
					return;

				if (SingletonMB<TalkBoxManager>.Instance.IsBoxOpenExceptBubbleType() == true)
					return;

				// 이미 BM 팝업이 열려있다면 리턴
				if (SingletonMB<World>.Instance.getMainUI().GetUI<BMPopup>(PO.UI.Manager.Layer.TOP, "UIPrefab_BMPopup") != null)
					return;

				// 상점 리스트에 똑같은 아이템이 존재하는지 체크한다.
				ActiveBMPopupInfo info = _reserveActiveBMPopupInfos[0];
				// The entry is removed before the recheck, so an entry that fails the local stock
				// check is dropped and not retried.
				_reserveActiveBMPopupInfos.RemoveAt(0);
				ShopGoodsInfo goodsInfo = null;
				ShopTabInfo tabInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(info.shopGoods.TabIndex);
				// If the goods are not in the local shop tab, goodsInfo stays null, the stock
				// check is skipped, and the popup still opens.
				if (tabInfo != null)
				{
					for (int i = 0; i < tabInfo.goodsInfoList.Count; ++i)
					{
						if (tabInfo.goodsInfoList[i].ShopGoods.Index == info.shopGoods.Index)
						{
							goodsInfo = tabInfo.goodsInfoList[i];
							break;
						}
					}
				}

				// 복제된 상품 정보가 조건에 맞지 않으면 팝업 열지 않는다.
				if (goodsInfo != null)
				{
					bool isEnd = false;
					if (goodsInfo.ShopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_None)
					{
						isEnd = false;
					}
					else if (goodsInfo.ShopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_WaitingHour)
					{
						isEnd = (goodsInfo.ShopGoods.BuyLimitUserCount == 1);
					}
					else
					{
						isEnd = goodsInfo.ShopGoods.BuyLimitUserCount >= goodsInfo.ShopGoods.BuyLimitValue1;
					}

					bool isSoldOut = false;
					PParamData_One.SellLimitType sellLimitType = (PParamData_One.SellLimitType)goodsInfo.ShopGoods.SellLimitType;
					switch (sellLimitType)
					{
                        case PParamData_One.SellLimitType.SLT_Day:
                        case PParamData_One.SellLimitType.SLT_Hour:
                            isSoldOut = (goodsInfo.ExpireTime < DateTime.UtcNow);
                            break;
                        case PParamData_One.SellLimitType.SLT_Server:
							isSoldOut = goodsInfo.ShopGoods.SellLimitValue2 <= 0;
							break;
					}

					if(isSoldOut || isEnd)
						return;
				}

				// BM팝업을 연다.
				SingletonMB<World>.Instance.getMainUI().CreateUI<BMPopup>("UIPrefab_BMPopup", Manager.Layer.TOP, 975).Init(info);

				// 열어본 시간 설정
				_bmPopupGroupPrevOpenTimes[info.groupID] = DateTime.UtcNow;


				// 이전 오픈 정보 파일 저장
				BMPopupPrevOpenTimeData prevOpenTimeData = new BMPopupPrevOpenTimeData();
				prevOpenTimeData.popupGroupIDs = new List<int>();
				prevOpenTimeData.prevOpenTimes = new List<long>();
				// Every group's time is written, not just this one, so the file always mirrors the
				// whole dictionary.
				Dictionary<int, DateTime>.Enumerator it = _bmPopupGroupPrevOpenTimes.GetEnumerator();
				while(it.MoveNext())
				{
					prevOpenTimeData.popupGroupIDs.Add(it.Current.Key);
					prevOpenTimeData.prevOpenTimes.Add(it.Current.Value.ToBinary());
				}

				string keyAccountIDX = Account.Instance.AccountIDX.ToString();
				string keyHIDX = Account.Instance.CurrentHeroData.HIDX.ToString();
				// Same name pattern as in Init, so the next Init for this account and hero reads
				// this file back.
				string fileName = string.Format("PrevOpenTime_{0}_{1}", keyAccountIDX, keyHIDX);
				Utility.SaveFileToPersistentDataPath(prevOpenTimeData, fileName, "BMPopup");
			}
			else if (_reserveActiveAdvertiseBMPopupInfos.Count > 0)
			{
				// 이미 BM 팝업이 열려있다면 리턴
				if (SingletonMB<World>.Instance.getMainUI().GetUI<BMPopup>(PO.UI.Manager.Layer.TOP, "UIPrefab_BMPopup") != null)
					return;

				// BM팝업을 연다.
				ActiveAdvertiseBMPopupInfo info = _reserveActiveAdvertiseBMPopupInfos[0];
				_reserveActiveAdvertiseBMPopupInfos.RemoveAt(0);
				SingletonMB<World>.Instance.getMainUI().CreateUI<BMPopup>("UIPrefab_BMPopup", Manager.Layer.TOP, 975).Init(info);

				// 열어본 시간 설정
				_bmPopupGroupPrevOpenTimes[info.activeBmPopupInfo.groupID] = DateTime.UtcNow;


				// 이전 오픈 정보 파일 저장
				BMPopupPrevOpenTimeData prevOpenTimeData = new BMPopupPrevOpenTimeData();
				prevOpenTimeData.popupGroupIDs = new List<int>();
				prevOpenTimeData.prevOpenTimes = new List<long>();
				Dictionary<int, DateTime>.Enumerator it = _bmPopupGroupPrevOpenTimes.GetEnumerator();
				while (it.MoveNext())
				{
					prevOpenTimeData.popupGroupIDs.Add(it.Current.Key);
					prevOpenTimeData.prevOpenTimes.Add(it.Current.Value.ToBinary());
				}

				string keyAccountIDX = Account.Instance.AccountIDX.ToString();
				string keyHIDX = Account.Instance.CurrentHeroData.HIDX.ToString();
				string fileName = string.Format("PrevOpenTime_{0}_{1}", keyAccountIDX, keyHIDX);
				Utility.SaveFileToPersistentDataPath(prevOpenTimeData, fileName, "BMPopup");
			}
		}

		// 강제로 BMPopup 오픈 시키기
		private ActiveBMPopupInfo _forceActiveBMPopupInfo;
		/// <summary>
		/// Shows the given config group's popup without checking triggers, level or interval. The
		/// goods are fetched first, and the reply puts the popup at the front of the queue.
		/// </summary>
		public void ForceOpenBMPopup(int pparamIndex)
		{
			List<int> shopGoodsIndices = new List<int>();


			PParamData_One.Data_BMPopupGroup forcePparamPopupGroup = PParam.Instance.GetData_BMPopupGroup(pparamIndex);
			// The group ID goes straight into GetData_BMPopupGroup, and its PopupID is then used
			// to look up the popup row.
			PParamData_One.Data_BMPopup forcPparamPopup = PParam.Instance.GetData_BMPopup(forcePparamPopupGroup.PopupID);
			shopGoodsIndices.Add(forcPparamPopup.IAPGoodsIndex_Android);

			// 조건에 맞는 팝업 정보가 없다면 조기 리턴
			if (shopGoodsIndices.Count == 0)
				return;

			// 행상인 B.M 팝업 정보 업데이트
			_forceActiveBMPopupInfo = new ActiveBMPopupInfo();
			_forceActiveBMPopupInfo.groupID = forcePparamPopupGroup.GroupID;
			_forceActiveBMPopupInfo.pparamData = forcPparamPopup;


			// 깨끗한 상품 리스트 찾아오기.
			Network.IGameSender sender = Network.Interface.sender<Network.IGameSender>();
			// Matched by HideNetworkResponse at the start of the reply callback.
			Singleton<Manager>.Instance.ShowNetworkResponse();
			sender.ReqGetShopGoodsListByIndex(shopGoodsIndices, ResShopGoodsList_ForceOpenBMPopup);
		}

		void ResShopGoodsList_ForceOpenBMPopup(Shared.Error_Shop error_result, List<Shared.ShopGoods> shopGoodsList)
		{
			// Runs before the early returns, so the network indicator is hidden even when nothing
			// is shown.
			Singleton<Manager>.Instance.HideNetworkResponse();

			// 강제로 행상인 팝업을 열어달라는 요청을 받았기 때문에 전체 상품 리스트는 의미가 없다.
			// 가장 첫번째 상품만 사용한다.
			if (shopGoodsList.Count == 0)
				return;

			// 요청 먼저 보냈는데 응답이 늦게 온 경우다.
			if (_forceActiveBMPopupInfo == null)
				return;

			// 행상인 B.M 팝업 정보 업데이트
			_forceActiveBMPopupInfo.shopGoods = shopGoodsList[0];
			// 행상인 팝업은 특별한 타입으로 취급해서 즉발 동작하도록 한다.
			_reserveActiveBMPopupInfos.Clear();
			// Clearing the queue makes this the next entry Update picks up. Update still applies
			// its cutscene, talk box and local stock checks.
			_reserveActiveBMPopupInfos.Add(_forceActiveBMPopupInfo);

			// Clearing the field lets a later reply with no pending request be ignored by the null
			// check above.
			_forceActiveBMPopupInfo = null;
		}
	}
}
