/*
 * Builds and plays a one-shot result panel for either a two-alliance raid boss fight or a guild
 * dungeon run. Each Show overload hides every reward slot and rank row, turns back on up to
 * MAX_RANK_ITEM rank rows, works out the player's damage share of the boss's max HP, and sets the
 * victory, boss-kill and conqueror visuals. It then builds reward CostSets from the reward-group
 * table, passes them to WinFieldRaidInfo.SetDataReward, and destroys the unused slots so the grid
 * closes up. The animation pauses after SHOW_RESULT, resumes on a timer and destroys the panel
 * when DISAPPEAR_UI ends. The callback given to Show runs at most once, from DestroyResult or
 * OnDestroy.
 */
using static PParam3.PParamData_One;
namespace PO.UI
{
    using System.Collections.Generic;
    using UnityEngine;
    using Shared;
    using PParam3;
    using PO.Logic;

    public class FieldRaidSimpleResult : MonoBehaviour
    {
        #region Variable
        [SerializeField] private UISprite _victroyImg = null;
        [SerializeField] private GameObject _failImg = null;
        [SerializeField] private UILabel _title = null;
        [SerializeField] private UILabel _guildDungeonRewardNotice = null;
        [SerializeField] private UILabel _labelDamageDeal = null;
        [SerializeField] private UILabel _labelDamageDealTitle = null;
        [SerializeField] private UITexture _bossKillIcon = null;
        [SerializeField] private UILabel _bossKilled = null;
        [SerializeField] private UISprite _spriteBosskillCircle = null;
        [SerializeField] private GameObject _objConquerIcon = null;
        [SerializeField] private UILabel _labelConquerOrDamageListTitle = null;
        [SerializeField] private UITexture _texutreListTitleIcon = null;
        /// <summary>
        /// Show indexes 0 to MAX_REWARD_SLOT - 1, so the serialized array needs at least that many
        /// entries. After _SortRewardItemActiveOrder runs, the entries for hidden slots point at
        /// destroyed objects, so Show is a one-time call per instance.
        /// </summary>
        [SerializeField] private ItemSlot[] _slotList = new ItemSlot[MAX_REWARD_SLOT];
        /// <summary>
        /// Show indexes 0 to MAX_RANK_ITEM - 1 before any data arrives, so the serialized array
        /// must hold at least MAX_RANK_ITEM rows.
        /// </summary>
        [SerializeField] private FieldRaidResultRankItem[] _rankList = new FieldRaidResultRankItem[MAX_RANK_ITEM];
        [SerializeField] private GameObject _rankerEmblem;

        [SerializeField] private DungeonResult_AnimationController _animationController = null;
        [SerializeField] private UnityEngine.Animation _animation = null;


        public const int MAX_REWARD_SLOT = 3;
        public const int MAX_RANK_ITEM = 10;
        /// <summary>
        /// Upper bound of the ranking loops. Those loops also stop at MAX_RANK_ITEM and at the list
        /// count, so the smallest of the three limits decides how many rows are filled.
        /// </summary>
        private int _maxRankerRange = 0;
        /// <summary>
        /// Set by Show and cleared right after its first call. This keeps DestroyResult and
        /// OnDestroy from both running it.
        /// </summary>
        private System.Action _actionWhenDestroy = null;


        // Animation
        private int _pageCount = 0;

        /// <summary>
        /// Cast to int and used as step indices for the animation controller. Only SHOW_RESULT and
        /// DISAPPEAR_UI get end callbacks.
        /// </summary>
        enum ANI_STEP
        {
            SHOW_UI = 0,
            SHOW_RESULT,
            MAINTAIN_SHOW,
            DISAPPEAR_UI,
        }

        // 승리여부
        enum VictoryType
        {
            /// <summary>
            /// Neither _GetVictoryType overload returns None, and _SetDataWin has no case for it.
            /// </summary>
            None,
            Draw,
            Win,
            Lose,
        }
        #endregion Variable
        // Unity Method
        #region Unity Method
        private void Awake()
        {
            _maxRankerRange = 206694;
            _InitAniData();
        }
        /// <summary>
        /// Runs and clears the caller's callback before asking the UI manager to remove the panel.
        /// Because the field is nulled, OnDestroy will not run the callback a second time.
        /// </summary>
        public void DestroyResult()
        {
            if( _actionWhenDestroy != null )
            {
                _actionWhenDestroy();
                _actionWhenDestroy = null;
            }
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<FieldRaidSimpleResult>(Manager.Layer.TOP, "UIPrefab_FieldRaidSimpleResult");
        }
        #endregion Unity Method

        // Function
        #region Function

        private void _InitAniData()
        {
            // Without a serialized Animation the controller is never set up. The panel then gets
            // no pause, no timer and no automatic teardown, and stays until DestroyResult is
            // called.
            if (_animation == null)
                return;

            _animationController.InitAniData(_animation);

            // When the result step finishes, the animation is frozen and a 30f timer is started
            // that resumes it. This holds the results on screen before the disappear step begins.
            _animationController.AddAniStepEndCallback( (int)ANI_STEP.SHOW_RESULT,
                () =>
                {
                    _animationController.Pause();
                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(
                        30f,
                        _ResumeAnimationController);
                });

            // The end of the last step tears the panel down through DestroyResult, which also
            // fires the caller's callback.
            _animationController.AddAniStepEndCallback( (int)ANI_STEP.DISAPPEAR_UI,
                () =>
                {
                    DestroyResult();
                });


            UIResolutionSupport.SetResolutionModify(gameObject);
        }

        private void _ResumeAnimationController()
        {
            // The timer can outlive the panel. Unity's == null reports a destroyed controller as
            // null, so in that case the resume is skipped.
            if (_animationController != null)
                _animationController.Resume();
        }

        // 보스전 상황과 결과
        public void Show(RaidBossResult result, BossEventInfo info, System.Action ActionWhenDestroy)
        {
            _actionWhenDestroy = ActionWhenDestroy;
            gameObject.SetActive(true);
            _title.text = StringTable.GetString(182276);

            _guildDungeonRewardNotice.gameObject.SetActive(false);

            // Every slot and row starts hidden. Only the ones filled below are switched back on,
            // and _SortRewardItemActiveOrder later destroys the rest.
            for (int i = 0; i < MAX_REWARD_SLOT; i++)
            {
                _slotList[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < MAX_RANK_ITEM; i++)
            {
                _rankList[i].gameObject.SetActive(false);
            }

            bool myHero = false;
            List<RaidBosssRankData> rankDatas = null;
            long myTotalDamage = 0L;
            long oppositeTotalDamage = 0L;
            float myTotalDamagePercentage = 0F;
            string damageSuffix = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_FIELDRAID_SIMPLERESULT_DAMAGE_AMOUNT);
            // The player's own side gives the rank list and the own damage total; the other side
            // gives the opposing total. The title combines the side's name string with the damage
            // suffix.
            if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                rankDatas = result.arkandRankDatas;
                myTotalDamage = result.arkandTotalDamage;
                oppositeTotalDamage = result.belzabueTotalDamage;
                _labelDamageDealTitle.text = string.Format("{0} {1}", StringTable.GetString(15608), damageSuffix);
            }
            else if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                rankDatas = result.belzabueRankDatas;
                myTotalDamage = result.belzabueTotalDamage;
                oppositeTotalDamage = result.arkandTotalDamage;
                _labelDamageDealTitle.text = string.Format("{0} {1}", StringTable.GetString(15609), damageSuffix);
            }

            VictoryType isVictory        = _GetVictoryType ( result );
            var isWin                    = isVictory == VictoryType.Win;
            // On a win with the boss cleared, the player's side's damage is derived from the
            // opponent's total. For example, maxHP 1000 with opposite 300 gives 700, which is
            // 70.00%.
            if( isWin && result.isClear ) // 보스 정벌전을 하고 승리가 넘어왔으면, 없는 데이터 처리
                myTotalDamage = result.maxHP - oppositeTotalDamage;

            // 랭킹
            for (int i = 0; i < _maxRankerRange; i++)
            {
                // Stops at the 10 display rows or at the end of the list. With 4 entries, rows 0
                // to 3 are shown and rows 4 to 9 stay hidden.
                if (MAX_RANK_ITEM <= i || rankDatas.Count <= i)
                    break;

                var raidRankData      = rankDatas[i];
                bool me               = false;

                // myHero only becomes true if the player appears among the displayed rows. A
                // player ranked beyond the shown rows therefore gets no conqueror emblem and no
                // king reward.
                if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == raidRankData.HeroDisplayData.HIDX)
                {
                    myHero = true;
                    me = true;
                }

                _rankList[i].SetData( raidRankData.Rank, me, raidRankData.HeroDisplayData.HeroName, raidRankData.HeroDisplayData.HeroPParamID, raidRankData.Damage);

                _rankList[i].gameObject.SetActive(true);
            }

            // 데미지 총합, 최대체력
            if (myTotalDamage > 0)
            {
                // The value is rounded to two decimals. For example, 12345 / 50000 = 0.2469, times
                // 10000 is 2469, rounded stays 2469, and times 0.01 gives 24.69, shown as
                // "24.69%".
                myTotalDamagePercentage = Mathf.Round((float)(myTotalDamage) / (float)(result.maxHP) * 10000f) * 0.01f;
                // Caps the share at 100.
                myTotalDamagePercentage = Mathf.Min(myTotalDamagePercentage, 100f);
            }
            _labelDamageDeal.text = string.Format("{0:f2}%" , myTotalDamagePercentage);

            _SetDataWin( isVictory );
            _ShowBossKillEmblem(result.isClear);
            bool myTeamConquer  = _GetIsMyTeamConquer(result);
            // The conqueror emblem and the king reward need both the team conquest and the player
            // being listed in the shown rows.
            bool conquer        = myTeamConquer && myHero;
            _ShowConquererEmblem(conquer);

            // The list's title and icon switch between conquest ranking and damage ranking,
            // following the team result alone.
            if (myTeamConquer)
            {
                _labelConquerOrDamageListTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDRAID_CONQUER_RANKING);
                _texutreListTitleIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Menu/icon_raid_2");
            }
            else
            {
                _texutreListTitleIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Menu/button_RvR");
                _labelConquerOrDamageListTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDRAID_DAMAGE_RANKING);
            }
            #region 보상

            // The event's Reward key picks the field-raid reward row whose columns name the king,
            // kill, win and join reward groups.
            var bossEventData = PParam.Instance.GetData_BossEventInfo(result.eventID);
            var allRewardData = PParam.Instance.GetAllData_FieldRaidReward()[bossEventData.Reward];

            Shared.CostSet clearCostSet = null;
            Shared.CostSet winCostSet   = null;
            Shared.CostSet kingCostSet = null;
            Shared.CostSet joinCostSet = null;

            // Each earned reward kind gets a CostSet with a base of amount 1 and Exp type. Its
            // Param then comes from the reward group whose Group matches that column. King needs
            // conquest, clear needs a kill, and win and join are exclusive, so exactly one of
            // those two is filled.
            if ( conquer )
            {
                kingCostSet = new CostSet();
                _InitCostSet(kingCostSet);
                var data                    = ExtensionMethods.Find<KeyValuePair<int, PParam3.PParamData_One.Data_RewardGroupInfo>>(PParam.Instance.GetAllData_RewardGroupInfo(), (x) =>
                {
                    return x.Value.Group == allRewardData.Reward_King;
                });
                kingCostSet.Param           = data.Value.RewardParam;
            }

            if( result.isClear )
            {
                clearCostSet = new CostSet();
                _InitCostSet(clearCostSet);
                var data                    = ExtensionMethods.Find<KeyValuePair<int, PParam3.PParamData_One.Data_RewardGroupInfo>>(PParam.Instance.GetAllData_RewardGroupInfo(), (x) =>
                {
                    return x.Value.Group == allRewardData.Reward_Kill;
                });
                clearCostSet.Param          = data.Value.RewardParam;
            }

            if (isWin)
            {
                winCostSet = new CostSet();
                _InitCostSet(winCostSet);
                var data                    = ExtensionMethods.Find<KeyValuePair<int, PParam3.PParamData_One.Data_RewardGroupInfo>>(PParam.Instance.GetAllData_RewardGroupInfo(), (x) =>
                {
                    return x.Value.Group == allRewardData.Reward_Win;
                });
                winCostSet.Param            = data.Value.RewardParam;
            }
            else
            {
                joinCostSet = new CostSet();
                _InitCostSet(joinCostSet);
                var data                    = ExtensionMethods.Find<KeyValuePair<int, PParam3.PParamData_One.Data_RewardGroupInfo>>(PParam.Instance.GetAllData_RewardGroupInfo(), (x) =>
                {
                    return x.Value.Group == allRewardData.Reward_Join;
                });
                joinCostSet.Param           = data.Value.RewardParam;
            }

            // Rewards that were not earned are passed as null.
            WinFieldRaidInfo.SetDataReward(_slotList[0], _slotList[1], _slotList[1], _slotList[2], clearCostSet, joinCostSet, winCostSet, kingCostSet, 999);
            // Must run after SetDataReward so the slots it left inactive are the ones removed.
            _SortRewardItemActiveOrder();

            #endregion 보상

            // Repeats the animation setup that Awake already ran, now with the labels filled.
            _InitAniData();
        }

        public void Show(GuildDungeonResult result, System.Action ActionWhenDestroy)
        {
            _actionWhenDestroy = ActionWhenDestroy;
            gameObject.SetActive(true);
            _title.text = StringTable.GetString(192296);

            for (int i=0; i<MAX_REWARD_SLOT; i++)
            {
                _slotList[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < MAX_RANK_ITEM; i++)
            {
                _rankList[i].gameObject.SetActive(false);
            }

            _labelDamageDealTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDRAID_MY_DAMAGE_RATIO);

            GuildDungeonRankData guildDungeonRankData = null;
            var rankDatas = result.rankDatas;
            for (int i = 0; i < _maxRankerRange; i++)
            {
                if (MAX_RANK_ITEM <= i || rankDatas.Count <= i)
                    break;

                guildDungeonRankData = rankDatas[i];

                bool me = false;
                if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == guildDungeonRankData.HeroDisplayData.HIDX)
                {
                    me = true;
                }

                _rankList[i].SetData(guildDungeonRankData.Rank, me, guildDungeonRankData.HeroDisplayData.HeroName, guildDungeonRankData.HeroDisplayData.HeroPParamID, guildDungeonRankData.Damage);
                _rankList[i].gameObject.SetActive(true);
            }

            long myHIDX = Singleton<PO.Account>.Instance.CurrentHeroData.HIDX;
            long myTotalDamage = 0;
            // Scans the whole list, not just the shown rows, so the share appears even for a
            // player ranked past 10. Damage stays 0 if the player is absent.
            foreach ( var rankData in result.rankDatas )
            {
                if (rankData.HeroDisplayData.HIDX == myHIDX)
                {
                    myTotalDamage = rankData.Damage;
                    break;
                }
            }
            
            float myTotalDamagePercentage = 0F;
            
            // Same two-decimal rounding as the raid path but with no > 0 guard. For example, 0
            // damage gives 0.00%.
            myTotalDamagePercentage = Mathf.Round((float)(myTotalDamage) / (float)(result.bossMaxHP) * 10000f) * 0.01f;
            myTotalDamagePercentage = Mathf.Min(myTotalDamagePercentage, 100f);
            _labelDamageDeal.text = string.Format("{0:f2}%", myTotalDamagePercentage);

            // A guild run counts as a win only when cleared. Passing true makes a loss show the
            // fail object instead of a sprite.
            _SetDataWin(_GetVictoryType(result), true);
            _ShowBossKillEmblem( result.isClear );
            // The conqueror emblem never appears for guild dungeons.
            _ShowConquererEmblem( false );

            _texutreListTitleIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Menu/button_RvR");
            _labelConquerOrDamageListTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDRAID_DAMAGE_RANKING);

            // With no reward item, the title is swapped for the notice and the method returns
            // early. That skips reward building, slot cleanup and the second animation setup, so
            // every slot stays hidden.
            if (!result.isGetRewardItem)
            {
                _title.gameObject.SetActive(false);
                _guildDungeonRewardNotice.gameObject.SetActive( true );
                return;
            }
            else
            {
                _title.gameObject.SetActive(true);
                _guildDungeonRewardNotice.gameObject.SetActive(false);
            }

            #region 보상

            Shared.CostSet clearCostSet = null;
            Shared.CostSet joinCostSet = null;

            // Rewards are built only for a cleared run. Otherwise both sets stay null and
            // SetDataReward receives nulls for them.
            if (result.isClear)
            {
                clearCostSet = new CostSet();
                joinCostSet = new CostSet();
                _InitCostSet(clearCostSet);
                _InitCostSet(joinCostSet);

                PParam3.PParamData_One.Data_GuildDungeonInfo guildDungeonInfo = PParam.Instance.GetData_GuildDungeonInfo( (int)(PO.Logic.GuildDungeon.CurrentPairIDInfo.DungeonID) );
                Dictionary<int, PParam3.PParamData_One.Data_RewardGroupInfo> allPParamRewardGroupInfoData = PParam.Instance.GetAllData_RewardGroupInfo();

                PParam3.PParamData_One.Data_RewardGroupInfo clearReward = null;
                PParam3.PParamData_One.Data_RewardGroupInfo joinReward = null;

                bool isClearReward = false;
                bool isJoinReward = false;

                // A single pass over the reward-group table that stops once both groups are found.
                // The first entry matching each column wins.
                foreach ( var data in allPParamRewardGroupInfoData )
                {
                    if (isClearReward == true && isJoinReward == true)
                        break;

                    var value = data.Value;
                    if( !isClearReward )
                    {
                        if (value.Group == guildDungeonInfo.ClearReward)
                        {
                            clearReward = value;
                            isClearReward = true;
                        }
                    }

                    if( !isJoinReward )
                    {
                        if (value.Group == guildDungeonInfo.ParticipateReward)
                        {
                            joinReward = value;
                            isJoinReward = true;
                        }
                    }
                }

                if (clearReward != null)
                {
                    clearCostSet.Param = clearReward.RewardParam;
                }
                else
                {
                    Logger.error("RewardGroupInfo 테이블에서 ClearReward 데이터를 찾을 수 없습니다. 임시 값 할당");
                    // Falls back to the first table entry's RewardParam so the clear slot still
                    // has a value.
                    clearCostSet.Param = allPParamRewardGroupInfoData.GetFirst().Value.RewardParam;
                }

                if (joinReward != null)
                {
                    joinCostSet.Param = joinReward.RewardParam;
                }
                else
                {
                    Logger.error("RewardGroupInfo 테이블에서 JoinReward 데이터를 찾을 수 없습니다.");
                    clearCostSet.Param = allPParamRewardGroupInfoData.GetFirst().Value.Group;
                }
            }
            WinFieldRaidInfo.SetDataReward(_slotList[0], _slotList[1], _slotList[1], _slotList[2], clearCostSet, joinCostSet, null, null, 999);
            _SortRewardItemActiveOrder();
            #endregion 보상
            _InitAniData();
        }

        /// <summary>
        /// Conqueror codes: 3 counts for either side, 1 only for Arkand, 2 only for Belzabue. Any
        /// other value means no conquest.
        /// </summary>
        private bool _GetIsMyTeamConquer(RaidBossResult result)
        {
            if(result.conquerorAlliance == 3)
                return true;

            if( result.conquerorAlliance == 1 && Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                return true;

            if (result.conquerorAlliance == 2 && Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
                return true;

            return false;
        }

        /// <summary>
        /// 사냥하러 현장에 가서 던전결과, 전쟁 타입으로 이동 상황에서의 승리결과 반환.
        /// </summary>
        private VictoryType _GetVictoryType(RaidBossResult result)
        {
            // A winAlliance of 0 is a draw, and 1 or 2 count as a win only for the matching
            // alliance. Every other combination, including unknown codes, falls through to Lose.
            if(result.winAlliance == 0)
            {
                return VictoryType.Draw;
            }
            else if((result.winAlliance == 1 && Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand)||
                (result.winAlliance == 2 && Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Belzabue))
            {
                return VictoryType.Win;
            }
            return VictoryType.Lose;
        }

        /// <summary>
        /// 길드 던전 결과 상황에서의 승리결과 반환.
        /// </summary>
        private VictoryType _GetVictoryType( GuildDungeonResult result )
        {
            if (result.isClear)
                return VictoryType.Win;

            return VictoryType.Lose;
        }

        /// <summary>
        /// A base that every reward set gets before its Param is overwritten from the reward-group
        /// table.
        /// </summary>
        private void _InitCostSet(Shared.CostSet costSet)
        {
            costSet.Amount = 1;
            costSet.Type = (int)RewardType.Exp;
        }

        /// <summary>
        /// Takes the parent of slot 0 as the grid holding every slot. Inactive slots are removed
        /// and destroyed so that Reposition lays out only the visible ones, with no gaps.
        /// </summary>
        private void _SortRewardItemActiveOrder()
        {
            UIGrid parentUIGrid = _slotList[0].transform.parent.GetComponent<UIGrid>();
            for (int i=0; i < _slotList.Length; i++)
            {
                GameObject beDestroy = _slotList[i].gameObject;
                if (beDestroy.activeSelf == false)
                {
                    parentUIGrid.RemoveChild(beDestroy.transform);
                    // DestroyImmediate is used rather than Destroy, which is deferred to the end
                    // of the frame. This way the objects are already gone when Reposition runs
                    // just after.
                    DestroyImmediate(beDestroy);
                }
            }

            parentUIGrid.Reposition();
        }

        // 승리, 패배 결과 이미지 보여주기
        private void _SetDataWin(VictoryType victoryType, bool isGuildDungeon = false)
        {
            // The default is the victory sprite shown and the fail object hidden. Only a
            // guild-dungeon loss swaps these two.
            _victroyImg.gameObject.SetActive(true);
            _failImg.SetActive(false);

            switch (victoryType)
            {
                case VictoryType.Win:
                    _victroyImg.spriteName = "Victory_txt";
                    break;

                case VictoryType.Lose:
                    if (isGuildDungeon == false)
                    {
                        _victroyImg.spriteName = "Defeat_txt";
                    }
                    else
                    {
                        _victroyImg.gameObject.SetActive(false);
                        _failImg.SetActive(true);
                    }

                    break;

                case VictoryType.Draw:
                    _victroyImg.spriteName = "Draw_txt";
                    break;
            }
        }

        /// <summary>
        /// A cleared boss shows the success text with a normal, full-colour icon. Otherwise the
        /// fail text shows with a grayed icon and a different tint.
        /// </summary>
        private void _ShowBossKillEmblem( bool isClear )
        {
            if( isClear )
            {
                _bossKilled.text = StringTable.GetString( PParamData_One._ID_TextTable.T_FIELDRAID_KILL_SUCCESS );
                _bossKillIcon.SetGray( false );
                _bossKillIcon.color = Utility.hexToColor("FFFFFFFF");
            }
            else
            {
                _bossKilled.text = StringTable.GetString( PParamData_One._ID_TextTable.T_FIELDRAID_KILL_FAIL );
                _bossKillIcon.SetGray( true );
                _bossKillIcon.color = Utility.hexToColor("FFFFFF3D");
            }
        }

        private void _ShowConquererEmblem( bool isConquer)
        {
            _objConquerIcon.SetActive( isConquer );
        }

        private void OnDestroy()
        {
            if (_actionWhenDestroy != null)
            {
                _actionWhenDestroy();
                _actionWhenDestroy = null;
            }
        }

        #endregion Function
    }
}
