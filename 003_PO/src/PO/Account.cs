using ZENMERO;
namespace PO
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	
	using Shared;
	using SharedWeb;
	using PParam3;

	using UnityEngine;
	using HeroData = Shared.HeroData;
	using ItemData = Shared.ItemData;

	public class Account : Singleton<Account>
	{
		// A GM member's error logs carry the stack trace. False unless set.
		public static bool isGMMemberAcount { get; set; }

		public byte DBFlag { get; set;}
		
		public long AccountIDX { get; set; }

		public AccountData CurrentAccountData { get; set; }
		public List< AccountData > AccountDataList { get; set; }
		public Dictionary< long, List< HeroSimpleData2 > > AccountHeroDictionary { get; set; }
		public HollOfHerosData AwakenData { get; set; }
		public int LoginKey { get; set; }
		public AllianceType CurrentAlliance { get; set; }

		public long RepresentationAccountIDX { get; set; }			// 콘텐츠 서버군별 Representation AccountIdx
		public int RepresentationServerGroupID { get; set; }		// 콘텐츠 서버 군의 대표 서버 ID (콘텐츠 향상 시스템의 랭킹 게시 대상 서버 ID로 활용)
		
		public PParamData_One.FactionGroupType CurrentFactionType
		{
			get { return (PParamData_One.FactionGroupType)this.CurrentHeroData.FactionGroupType; }
		}

		public System.Guid Mode_GUID { get; set; }

		#region HeroData

		// current hero
		public List< HeroSimpleData2 > CurrentHeroList { get; set; } // viewlist
		public HeroData CurrentHeroData { get; set; }
		public int CurrentUnitIdx { get; set; }
		public PParamData_One._ID_Hero CurrentHeroID{ get; set; }
		public AllianceData CurrentHeroAllianceData{ get; set; }
		public List< SpellPatternData > CurrentHeroSpellPatternData { get; set; }
		public bool UseMagicStone{ get; set; }
		public List< PassiveCard > PassiveCardList { get; set; }
		public List< RestoreBeyondExpData > CurrentHeroRestoreBeyondExpDataList { get; set; }
		public List< AdvertiseData > RestoreBeyondExpAdvertiseDataList { get; set; }
		#endregion

		#region QY

		// qy
		public bool QYLogined { get; set; }
		#endregion

		// temporary
		public long ConnectedHeroIdx { get; set; } // gameserver connected characterIdx
		public int LastZonePParamID { get; set; } // last zone
		public bool FirstEnterWorld { get; set; } = true; // first time
		public bool FromCharacterToWorld { get; set; }
		public int ReserveMoveMapID { get; set; }
		public bool IsPreOpenCustomize { get; set; } // 커스터마이징 사전 오픈 체크

		// 무한의 탑 체크
		public int SelectInfinityTowerFloor { get; set; }
		public int CurrentInfinityTowerFloor { get; set; }

		public int TotalCharacterBattlePower { get; set; }
		
		// 멀티 체크
		public bool IsWaitEnterMultiMatch { get; set; }

		public PParamData_One.Data_LoginServerRegion CurrentRegionData { get; set; }

		#region Container
		public ItemContainer ItemContainer { get; private set; }
		public CurrencyContainer CurrencyContainer { get; private set; }
		public FriendContainer FriendContainer { get; private set; }
		public WingContainer WingContainer { get; private set; }
		public RankContainer RankContainer { get; private set; }
		public ShopContainer ShopDataContainer { get; private set; }
		
		public ItemContainer WareHouseContainer { get; private set; }
		public PartyDataContainer PartyDataContainer { get; private set; }
		public AchievementContainer AchievementContainer { get; private set; }
		public QuestContainer QuestContainer { get; private set; }
		public MailContainer MailContainer { get; private set; }
		public CostumeContainer CostumeContainer { get; private set; }
		public RideContainer RideContainer { get; private set; }
		public GuildContainer GuildContainer { get; private set; }
		public TitleContainer TitleContainer { get; private set; }
		public EventContainer EventContainer { get; private set; }
		public PassiveContainer PassiveContainer { get; private set; }
		public MultiMatchContainer MultiMatchContainer{ get; private set; }
		public FairyContainer FairyContainer { get; private set; }
		public ArenaContainer ArenaContainer { get; private set; }
		public OpenEventContainer OpenEventContainer { get; private set; }
		public CollaboEventContainer CollaboEventContainer { get; private set; }
		public BossEventContainer BossEventContainer { get; private set; }
		public TutorialContainer TutorialContainer { get; private set; }
		public TimeContainer TimeContainer { get; private set; }
		public GuildWarContainer GuildWarContainer { get; private set; }
		public GuildTerritoryContainer GuildTerritoryContainer { get; private set; }
		public GuildDungeonContainer GuildDungeonContainer { get; private set; }
		public SocialActionContainer SocialActionContainer { get; private set; }
		public ContentsNaviContainer ContentsNaviContainer { get; private set; }
		public CollectionContainer CollectionContainer { get; private set; }
		public TalismanContainer TalismanContainer { get; private set; }
		public DungeonManager DungeonManager { get; private set; }

		// container가 이미 생성 되었는지 체크.
		// clear, remove 시에 검사하여 플레이어가 이팩트만 보느라 서버에 잠시 연결을 끊는 경우에 clear 처리를 스킵(Null Referrence되는 문제)
		private bool prepared_containers = false;
		#endregion
		
		public void prepareContainers( bool reconnectionProcess = false )
		{
			this.WareHouseContainer = new ItemContainer(ItemContainer.ContainerType.WareHouse);
			this.ShopDataContainer = new ShopContainer();
			
			this.ItemContainer = new ItemContainer(ItemContainer.ContainerType.Bag);
			this.CurrencyContainer = new CurrencyContainer();
			this.PartyDataContainer = new PartyDataContainer();
			this.AchievementContainer = new AchievementContainer();
			this.RankContainer = new RankContainer();
			this.FriendContainer = new FriendContainer();
			this.WingContainer = new WingContainer();
			this.DungeonManager = new DungeonManager();
			this.QuestContainer = new QuestContainer();
			this.MailContainer = new MailContainer();
			this.CostumeContainer = new CostumeContainer();
			this.GuildContainer = new GuildContainer();
			this.EventContainer = new EventContainer();
			this.TitleContainer = new TitleContainer();
			this.MultiMatchContainer = new MultiMatchContainer();
			this.FairyContainer = new FairyContainer();
			this.ArenaContainer = new ArenaContainer();
			this.OpenEventContainer = new OpenEventContainer();
			this.CollaboEventContainer = new CollaboEventContainer();
			if ( reconnectionProcess == false )
			{
				this.BossEventContainer = new BossEventContainer();
				this.RideContainer = new RideContainer();
				this.PassiveContainer = new PassiveContainer();
			}
			this.TutorialContainer = new TutorialContainer();
			this.TimeContainer = new TimeContainer();
			this.GuildWarContainer = new GuildWarContainer();
			this.GuildTerritoryContainer = new GuildTerritoryContainer();
			this.GuildDungeonContainer = new GuildDungeonContainer();
			this.SocialActionContainer = new SocialActionContainer();
			this.ContentsNaviContainer = new ContentsNaviContainer();
			this.CollectionContainer = new CollectionContainer();
			this.TalismanContainer = new TalismanContainer();

			this.prepared_containers = true;
		}

		// 컨테이너의 데이터는 유지하나 데이터를 받을때까지 가짜 데이터를 보여주므로 가짜 데이터를 보여지지 않게 리셋
		public void resetContainers()
		{
			if ( this.prepared_containers == false )
				return;
			this.PartyDataContainer.Clear();
			this.RankContainer.Reset();
			this.QuestContainer.Clear();
			this.OpenEventContainer.Clear();
			this.CollaboEventContainer.Clear();
			this.BossEventContainer.Clear();
			this.TimeContainer.Reset();
			this.GuildTerritoryContainer.Reset();

			this.EventContainer.Reset();
		}

		public void removeContainers( bool reconnectionProcess = false )
		{
			if ( this.prepared_containers == false )
				return;

			this.WareHouseContainer.Clear();
			this.WareHouseContainer = null;
			this.ShopDataContainer.Clear();
			this.ShopDataContainer = null;
			this.ItemContainer.Clear();
			this.ItemContainer = null;
			this.CurrencyContainer.Clear();
			this.CurrencyContainer = null;
			this.PartyDataContainer.Clear();
			this.PartyDataContainer = null;
			this.AchievementContainer.Clear();
			this.AchievementContainer = null;
			this.RankContainer.Clear();
			this.RankContainer = null;
			this.FriendContainer.Clear();
			this.FriendContainer = null;
			this.WingContainer.Clear();
			this.WingContainer = null;
			this.DungeonManager = null;
			this.QuestContainer.Clear();
			this.QuestContainer = null;
			this.MailContainer.Clear();
			this.MailContainer = null;
			this.CostumeContainer.Clear();
			this.CostumeContainer = null;
			this.GuildContainer.Clear();
			this.GuildContainer = null;
			this.EventContainer.Clear();
			this.EventContainer = null;
			this.TitleContainer.Clear();
			this.TitleContainer = null;
			this.MultiMatchContainer.Clear();
			this.MultiMatchContainer = null;
			this.OpenEventContainer.Clear();
			this.OpenEventContainer = null;
			this.CollaboEventContainer.Clear();
			this.CollaboEventContainer = null;
			if ( reconnectionProcess == false )
			{
				this.BossEventContainer.Clear();
				this.BossEventContainer = null;
				this.RideContainer.Clear();
				this.RideContainer = null;
				this.PassiveContainer.Clear();
				this.PassiveContainer = null;
				this.GuildWarContainer.Clear();
				this.GuildWarContainer = null;
			}
			
			this.TutorialContainer.Clear();
			this.TutorialContainer = null;
			this.TimeContainer.Clear();
			this.TimeContainer = null;
			this.GuildTerritoryContainer.Clear();
			this.GuildTerritoryContainer = null;
			this.SocialActionContainer.Clear();
			this.SocialActionContainer = null;
			this.ContentsNaviContainer.Clear();
			this.ContentsNaviContainer = null;

			this.prepared_containers = false;
		}
		
		public void clearAll()
		{
			this.AccountIDX = 0;
			this.CurrentAccountData = null;
			this.AccountDataList = null;
			this.AwakenData = null;
			this.LoginKey = 0;
			this.CurrentAlliance = AllianceType.None;
			
			this.CurrentHeroList = null;
			this.CurrentHeroData = null;
			this.CurrentUnitIdx = 0;
			this.CurrentHeroID = default( PParamData_One._ID_Hero );
			this.CurrentHeroAllianceData = null;
			this.UseMagicStone = false;
			
			this.ConnectedHeroIdx = 0;
			this.LastZonePParamID = 0;

			this.removeContainers();


			if ( this._initialServerDataFlag != null )
			{
				this._initialServerDataFlag.Clear();
				this._initialServerDataFlag = null;
			}

			if ( this._resettableServerDataFlag != null )
			{
				this._resettableServerDataFlag.Clear();
				this._resettableServerDataFlag = null;
			}
		}

		public void update( float deltaTime )
		{
			if ( this.DungeonManager != null )
				this.DungeonManager.update( deltaTime );
		}

		public bool readFlag( DBFlagPerAccount flag_type )
		{
			if ( ( this.DBFlag & (byte)flag_type ) != 0 )
				return true;
			return false;
		}

		public void writeFlagAndSendPacket( DBFlagPerAccount flag_type, bool flag )
		{
			if ( flag == true )
				this.DBFlag |= (byte)flag_type;
			else
				this.DBFlag &= (byte)(~flag_type);

			if ( ( HiveMain.PlayerInfo == null ) ||
				 ( HiveMain.PlayerInfo.Dev == true ) )
			{
				return;
			}

			#region HIVE : 추후 유저 : flag 저장 요청
			// 유저 flag 저장 요청.
			PO.Network.Interface.sender< PO.Network.ILoginSender >().ReqWriteAccountFlag( HiveMain.PlayerInfo.playerToken, HiveMain.AppID , HiveMain.PlayerInfo.did , HiveMain.PlayerInfo.playerId , DBFlag , ( SharedWeb.ResWriteAccountFlag result ) =>
			{
			} );
			#endregion
		}

#region InitialServerDataFlags
		private Dictionary< InitialServerDataType, bool > _initialServerDataFlag = null;

		public bool checkInitialServerDataLoad( InitialServerDataType type, ref InitialServerDataType loadFailType )
		{
			if ( this._initialServerDataFlag.ContainsKey( type ) )
			{
				this._initialServerDataFlag[ type ] = true;

				Loading.Instance.MethodUpdateProgress();
			}

			bool returnFlag = true;
			foreach( var item in this._initialServerDataFlag.OrderBy( a => a.Key ) )
			{
				if ( item.Value == false )
				{
					if ( returnFlag == true )
					{
						returnFlag = false;

						loadFailType = item.Key;
					}
				}
			}
			foreach( var item in this._initialServerDataFlag )
			{
#if ENABLE_LOG
				Debug.LogWarning( "TYPE:" + item.Key + " LOADED:" + item.Value );
#endif
			}

			return returnFlag;
		}
		
		public bool checkResettableServerDataLoad( ResettableServerDataType type, ref ResettableServerDataType loadFailType )
		{
			if ( this._resettableServerDataFlag.ContainsKey( type ) )
			{
				this._resettableServerDataFlag[ type ] = true;

				Loading.Instance.MethodUpdateProgress();
			}

			bool returnFlag = true;
			foreach( var item in this._resettableServerDataFlag )
			{
				if ( item.Value == false )
				{
					returnFlag = false;

					loadFailType = item.Key;
				}
			}

#if ENABLE_LOG
			foreach( var item in this._resettableServerDataFlag )
			{
				Debug.LogWarning( "TYPE:" + item.Key + " LOADED:" + item.Value );
			}
#endif

			return returnFlag;
		}

		public bool AllServerDataLoad()
		{
			foreach( var item in this._initialServerDataFlag )
			{
				if ( item.Value == false )
				{
					return false;
				}
			}
			foreach( var item in this._resettableServerDataFlag )
			{
				if ( item.Value == false )
				{
					return false;
				}
			}

			return true;
		}

		private Dictionary< ResettableServerDataType, bool > _resettableServerDataFlag = null;

		public void prepareInitialServerDataFlags()
		{
			if ( this._initialServerDataFlag != null )
			{
				this._initialServerDataFlag.Clear();
				this._initialServerDataFlag = null;
			}
			this._initialServerDataFlag = new Dictionary< InitialServerDataType, bool >( PO.Comparer.InitialServerDataTypeComparer.Instance );
			Array types = Enum.GetValues( typeof( InitialServerDataType ) );
			int last_data_index = 40;
			for ( int i = 0; i < last_data_index; ++i )
			{
				this._initialServerDataFlag.Add( (InitialServerDataType)types.GetValue( i ), false );
			}
		}

		public void prepareResettableServerDataFlags()
		{
			if ( this._resettableServerDataFlag != null )
			{
				this._resettableServerDataFlag.Clear();
				this._resettableServerDataFlag = null;
			}
			this._resettableServerDataFlag = new Dictionary< ResettableServerDataType, bool >( PO.Comparer.ResettableServerDataTypeComparer.Instance );
			Array types = Enum.GetValues( typeof( ResettableServerDataType ) );
			int last_data_index = 12;
			for ( int i = 0; i < last_data_index; ++i )
			{
				this._resettableServerDataFlag.Add( (ResettableServerDataType)types.GetValue( i ), false );
			}
		}
#endregion InitialServerDataFlags

		/////////////////////////////////////////////////////////////////////////////////////////////
		///////////////////////////// 편의성 기능들 정리 중 //////////////////////////////////
#region 통화량 관련
		public int getCurrency( CurrencyType type )
		{
			if (Singleton<Account>.Instance.CurrencyContainer == null)
				return 0;

			return Singleton<Account>.Instance.CurrencyContainer.GetCurrency( type );
		}

		/// <summary>
		/// 재화 목록 조회
		/// </summary>
		/// <param name="callback"></param>
		public void Req_CostDatas( Action callback )
		{
			PO.Network.Interface.sender<PO.Network.IGameSender>().ReqCostDatas(( List< CostData > costDataList ) =>
			{
				for ( int i = 0; i < costDataList.Count; i++ )
				{
					CostData costData = costDataList[ i ];
					if ( costData == null )
					{
						Logger.error( "Res_CostDatas::서버에서 받은 데이터에 널(costData == null)이라니!!!! index:{0}", i );
						continue;
					}
					if ( costData.CostSet == null )
					{
						Logger.error( "Res_CostDatas::서버에서 받은 데이터에 널(costData.CostSet == null)이라니!!!! index:{0}", i );
						continue;
					}

					CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType( ( PParamData_One.CostType )costData.CostSet.Type, costData.CostSet.Param );
					switch ( currencyType )
					{
						// 보유 재화 목록에 있을 수 없는 재화들...
					case CurrencyType.None:
					case CurrencyType.Item:
						continue;
					}


					this.CurrencyContainer.SetCurrency( currencyType, costData.CostSet.Amount, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_NONE, 0 );


					PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo( currencyType );
					if ( costTypeInfo != null )
					{
						if ( costTypeInfo.ChargeType == 2 ||		// 누적 충전
							 costTypeInfo.ChargeType == 1 )			// 일정 주기 충전
						{
							this.DungeonManager.UpdateChargedRemainTime( currencyType, costData.ChargedRemainTime );
						}
					}
				}

				this.DungeonManager.UpdatingDone();

				if ( null != callback )
				{
					callback();
				}
			});
		}
#endregion 통화량 관련



#region 경험치 복구
		/// <summary>
		/// 경험치 복구 가능한 리스트 확인
		/// </summary>
		/// <param name="callback"></param>
		public void Req_RestoreBeyondExpList( Action callback )
		{
			PO.Network.Interface.sender<PO.Network.IGameSender>().Req_RestoreBeyondExpList((Shared.ErrorResult error, List<RestoreBeyondExpData> restoreBeyondExpDataList, List<AdvertiseData> restoreBeyondExpAdData) =>
			{
				if (Shared.ErrorResult.SUCCESS != error)
				{
					Logger.error("초월 경험치 복구 데이터를 서버로부터 받는데 실패했습니다. ErrorCode : {0}", error);
				}
				else
				{
					if (restoreBeyondExpDataList != null)
					{
						CurrentHeroRestoreBeyondExpDataList = restoreBeyondExpDataList;

						//Right Upper 초월 경험치 버튼 상태 셋팅.
						if (CurrentHeroRestoreBeyondExpDataList.Count > 0 && Logic.RefreshUI.SetBeyondExpButtonState != null)
							Logic.RefreshUI.SetBeyondExpButtonState(true);
						else if (Logic.RefreshUI.SetBeyondExpButtonState != null)
							Logic.RefreshUI.SetBeyondExpButtonState(false);
					}

					if (restoreBeyondExpAdData != null)
					{
						RestoreBeyondExpAdvertiseDataList = restoreBeyondExpAdData;
					}
				}

				if (null != callback)
				{
					callback();
				}
			});
		}

		/// <summary>
		/// 경험치 복구하기
		/// </summary>
		/// <param name="costType"></param>
		/// <param name="callback"></param>
		public void Req_RestoreBeyondExp(Shared.RestoreBeyondExpCostType costType, Action callback = null)
		{
			if (CurrentHeroRestoreBeyondExpDataList != null && CurrentHeroRestoreBeyondExpDataList.Count > 0)
			{
				long tableIndex = CurrentHeroRestoreBeyondExpDataList[0].tableIndex;

				PO.Network.Interface.sender<PO.Network.IGameSender>().Req_RestoreBeyondExp(tableIndex, costType, (Shared.ErrorResult error, List<ItemData> itemDataList, List<CostData> costDataList) =>
				{
					if (Shared.ErrorResult.SUCCESS != error)
					{
						Logger.error("초월 경험치 복구에 실패했습니다. ErrorCode : {0}", error);

						if (null != callback)
						{
							callback();
						}
					}
					else
					{

						// 보상 아이템 넣기
						Logic.Items.updateCurrency(costDataList, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_USE, 0);
						Logic.Items.ReceiveItemList(itemDataList);


						UI.MessageBox messageBox = UI.MessageBoxManager.Instance.Show(UI.eMessageBox.OK, "SndUI_Popup_01", 6, true);
						string header = StringTable.GetString(14835);
						string desc = StringTable.GetString(868403);
						messageBox.setTitleAndDesc(header, desc);
						messageBox.SetCallbackCloseFinished(() =>
						{
							Req_RestoreBeyondExpList(() =>
							{
								//Right Upper 초월 경험치 버튼 상태 셋팅.
								if (CurrentHeroRestoreBeyondExpDataList.Count == 0 && PO.Logic.RefreshUI.SetBeyondExpButtonState != null)
									PO.Logic.RefreshUI.SetBeyondExpButtonState(false);

								if (null != callback)
								{
									callback();
								}
							});
						});
					}
				});
			}
			else
			{
				Logger.error("복구할 경험치가 없는데 복구 요청을 했다!!!");
			}
		}


		/// <summary>
		/// 경험치 복구 광고보기
		/// </summary>
		/// <param name="callback"></param>
		public void Req_RestoreExpAdvertise( Action callback = null )
		{
			if ( CurrentHeroRestoreBeyondExpDataList != null &&
				 CurrentHeroRestoreBeyondExpDataList.Count > 0 )
			{
				long tableIndex = CurrentHeroRestoreBeyondExpDataList[ 0 ].tableIndex;

				PO.UI.Manager.Instance.ShowNetworkResponse();
						
				// 광고 스킵 상태 확인
				PO.Logic.AdReward.Req_AdvertiseSkipData((AdvertiseSkipMessage skipMsg, AdvertiseSkipData skipData) =>
				{
					if ( skipMsg == AdvertiseSkipMessage.AD_SUCCESS &&
						 skipData.IsSkip == true )
					{
						// 광고 스킵 상태일 경우 서버에서 처리후에 리턴.
						PO.Logic.AdReward.Req_StartAdvertise( RestoreBeyondExpAdvertiseDataList[0],
							( AdvertiseMessage adStartResultMessage, int serialKey ) =>
							{
								if ( adStartResultMessage == AdvertiseMessage.AD_SUCCESS )
								{
									_RestoreExpByAdvertise( serialKey, tableIndex, callback );
								}
								// 광고보상 실패
								else
								{
									PO.UI.Manager.Instance.HideNetworkResponse();

									_ShowRestoreExpByAdvertiseErrorMessage( adStartResultMessage );
								}
							} );

						return;
					}


					// 광고보상 스타트
					PO.Logic.AdReward.Req_StartAdvertise( RestoreBeyondExpAdvertiseDataList[0],
						( AdvertiseMessage adStartResultMessage, int serialKey ) =>
					{
						// 광고보상 성공
						if ( adStartResultMessage == AdvertiseMessage.AD_SUCCESS )
						{
							PO.UI.Manager.Instance.HideNetworkResponse();
							PO.UI.Manager.Instance.ShowNetworkResponse( false, true );

							// 광고재생
							SingletonMB<AdManager>.Instance.PlayAd( eAdType.ExpRecovery, (eAdResponState adErrorResult) =>
							{
								// 광고 재생 성공
								if ( adErrorResult == eAdResponState.play_success )
								{
									HideSingletonMB<CoroutineDelegate>.Instance.startTimer( SharedConstants.AD_VIEWING_COMPLETE_PACKET_DELAY_TIME, () =>
									{
										_RestoreExpByAdvertise( serialKey, tableIndex, callback );
									} );
								}
								// 광고 재생 실패
								else if ( adErrorResult == eAdResponState.play_fail )
								{
									PO.UI.Manager.Instance.HideNetworkResponse();

									SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
										StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
										StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PLAY_FAIL ),
										UI.eMessageBox.OK, "SndUI_Popup_01", 6, true);
								}
								// 그외 - unity는 unkown error 처리
								else
								{
									PO.UI.Manager.Instance.HideNetworkResponse();

									SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
										StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
										StringTable.GetString( PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR ), // 알수 없는 에러
										UI.eMessageBox.OK, "SndUI_Popup_01", 6, true);
								}
							} );
						}
						// 광고보상 실패
						else
						{
							PO.UI.Manager.Instance.HideNetworkResponse();

							_ShowRestoreExpByAdvertiseErrorMessage( adStartResultMessage );
						}
					} );
				});
			}
			else
			{
				Logger.error("복구할 경험치가 없는데 복구 요청을 했다!!!");
			}
		}

		// 광고 보고 경험치 복구
		private void _RestoreExpByAdvertise( int serialKey, long tableIndex, Action completedCallback = null )
		{
			PO.Logic.AdReward.Req_EndRestoreBeyondExpAdvertise( RestoreBeyondExpAdvertiseDataList[0], serialKey, tableIndex, 
				RestoreBeyondExpCostType.Advertise, ( AdvertiseMessage adEndResultMessage, AdvertiseData advertiseData ) =>
			{
				// 광고보상 성공
				if ( adEndResultMessage == AdvertiseMessage.AD_SUCCESS )
				{
					PO.UI.Manager.Instance.HideNetworkResponse();

					RestoreBeyondExpAdvertiseDataList[0] = advertiseData;
						

					PO.UI.MessageBox messageBox = UI.MessageBoxManager.Instance.Show(UI.eMessageBox.OK, "SndUI_Popup_01", 6, true);
					string header = StringTable.GetString(14835);
					string desc = StringTable.GetString(868403);
					messageBox.setTitleAndDesc(header, desc);
					messageBox.SetCallbackCloseFinished(() =>
					{
						Req_RestoreBeyondExpList(() =>
						{
							if ( CurrentHeroRestoreBeyondExpDataList.Count == 0 &&
								 Logic.RefreshUI.SetBeyondExpButtonState != null )
							{
								Logic.RefreshUI.SetBeyondExpButtonState( false );
							}

							if ( completedCallback != null )
							{
								completedCallback();
							}
						});
					});
				}
				// 광고보상 실패
				else
				{
					PO.UI.Manager.Instance.HideNetworkResponse();

					_ShowRestoreExpByAdvertiseErrorMessage( adEndResultMessage );

					if ( completedCallback != null )
					{
						completedCallback();
					}
				}
			} );
		}

		// 광고보고 경험치 복구의 광고보상 - start, end 에러 메시지 통합
		private void _ShowRestoreExpByAdvertiseErrorMessage( AdvertiseMessage message )
		{
			switch( message )
			{
				case AdvertiseMessage.AD_FAILED:					// 허가받지 않는 광고보상 아이템
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR ),	// 알 수 없는 오류입니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_ALREADY_WATCHED:			// 광고보상 - 이미 서버에서 보상을 받은 상태
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_ALREADY_WATCHED ),	// 이미 광고보상을 받았습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_OVER_WATCH_COUNT:			// 광고보상 - 해당 타입의 광고보상 최대 수행수 초과
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_OVER_WATCH_COUNT ),	// 더 이상 광고보상을 받을수 없습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_FAILED_NOT_MATCH_KEY:		// 광고보상 - 매칭키 없음
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_MATCH_KEY ),	// 서버에서 발급한 광고시청 매칭키가 일치하지 않습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_FAILED_NOT_EXIST_ADTYPE:	// 광고보상 - 광고 타입 없음
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
 						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_EXIST_ADTYPE ),	//광고시청타입값이 광고보상테이블에 없습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_FAIED_COLLTIME:			// 광고보상 - 아직 쿨타임 남아 있음
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_STILL_COOLTIME ),	// 아직 광고시청을 할수 없습니다 (쿨 타임)
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_FAIED_WATCHED_TIME:		// 광고보상 - 광고시청시간 초과
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_EXCESSIVE_LENGTH ),	// 과도한 광고시청시간으로 인해서 광고보상을 받을수 없습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
				case AdvertiseMessage.AD_FAIED_HERO_DEATH:			// 광고보상 - 리마스터 영웅이 죽은 경우 요청 불가
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(
						StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE ),
						StringTable.GetString( PParamData_One._ID_TextTable.T_POPUP_DESC_AD_CHARACTER_DEATH ),	//캐릭터가 죽어서 보상을 받지 못했습니다.
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true );
					break;
			}
		}
		#endregion 경험치 복구



		/// <summary>
		/// 계정 삭제
		/// </summary>
		public void Req_DeleteAccount()
		{
			PO.Network.Interface.sender<PO.Network.IContentsSender>().ReqAccountDelete( HiveMain.AppID, HiveMain.PlayerInfo.did, Main.LoginAuthKey, HiveMain.PlayerInfo.playerToken, LoginKey, AccountIDX, ( int result_code, string result_message ) =>
			{
				if ( result_code == 0 && result_message == "SUCCESS" )
				{
					UI.MessageBoxGameModeTimer popup = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<UI.MessageBoxGameModeTimer>( PO.UI.eMessageBox.GameModeTimer, "SndUI_Popup_03", 0, false );
					popup.SetInfo( StringTable.GetString( 884602 ), // 계정 삭제 요청이 성공하였습니다. 
						StringTable.GetString( 885128 ), // 잠시만 기다리시면 게임 타이틀화면으로 이동 됩니다.
						6, true, true, () =>
						{
							Singleton<GameStateManager>.Instance.changeState( GameState.Type.Title );
						} );
					popup.SetUseBackKey( false );
				}
				else
				{
					SingletonMB<PO.UI.MessageBoxManager>.Instance.Show( StringTable.GetString( 884602 ), // 계정 삭제 요청이 성공하였습니다. 
						StringTable.GetString( 885127 ),
						PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true ); // 계정 삭제 요청 처리에 실패하였습니다. 
				}
			} );
		}
	}
}
