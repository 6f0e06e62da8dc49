/*
 * Shows the occupation battle status panel: a countdown, each side's score gauge, per-role head
 * counts for both sides, the local player's own point breakdown and, once the battle ends, the win
 * or loss banner and a reward slot. Awake builds the single reward slot and sets the in-play
 * layout. Each Refresh then walks the per-side result entries, and the player's own side gets the
 * personal score and final-result handling. The panel switches from the playing group to the
 * result group only when a refresh arrives with finalResult set. Team titles are filled last, from
 * guild names in a guild war or from fixed team strings otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using static PParam3.PParamData_One;
namespace PO.UI
{
    public class WigRVROccupyInfo : Widget
    {
		[SerializeField]
		private UILabel _timerLabel;

		[SerializeField]
		private UILabel _leftTeamTitle;

		[SerializeField]
		private UILabel _rightTeamTitle;

        [SerializeField]
        private UISlider _sliderArkand;

		[SerializeField]
		private UISlider _sliderBelzabue;

        [SerializeField]
        private UISprite _sliderImgArkand;

        [SerializeField]
        private UISprite _sliderImgBelzabue;

        [SerializeField]
        private UILabel _labelArkandScore;

        [SerializeField]
		private UILabel _labelBelzabueScore;

		[SerializeField]
		private UISprite _victoryImg;

		[SerializeField]
        private GameObject _titleGroup;

        [SerializeField]
        private GameObject _objArkandVictoryGroup;

		[SerializeField]
		private GameObject _objBelzabueVictoryGroup;

		[SerializeField]
		private GameObject _objPlayingInfoGroup;

		[SerializeField]
		private GameObject _objResultInfoGroup;

        #region Playing
        [SerializeField]
		private UILabel _scoreBattle_playing;
		
		[SerializeField]
		private UILabel _scoreBasePoint_playing;
		
		[SerializeField]
		private UILabel _scoreSupport_playing;
		
		[SerializeField]
		private UILabel _scoreJoin_playing;
		
		[SerializeField]
		private UILabel _scoreTotal_playing;
        #endregion

        #region Results
        [SerializeField]
		private UILabel _scoreBattle;
		
		[SerializeField]
		private UILabel _scoreBasePoint;
		
		[SerializeField]
		private UILabel _scoreSupport;
		
		[SerializeField]
		private UILabel _scoreJoin;

		[SerializeField]
		private UILabel _scoreTotal;

		[SerializeField]
		private UIGrid _rewardGrid;

		[SerializeField]
		private UILabel _rewardStack;

		#endregion

		#region 직업별 통계
		[SerializeField]
		private UILabel _totalDef_a;

		[SerializeField]
		private UILabel _totalAtk_a;

		[SerializeField]
		private UILabel _totalHeal_a;
		
		[SerializeField]
		private UILabel _totalSup_a;


		[SerializeField]
		private UILabel _totalDef_b;

		[SerializeField]
		private UILabel _totalAtk_b;

		[SerializeField]
		private UILabel _totalHeal_b;
		
		[SerializeField]
		private UILabel _totalSup_b;
		#endregion
		/// <summary>
		/// Created once in Awake and reused for every final result; it stays hidden until
		/// _SetReward fills it.
		/// </summary>
		private ItemSlot _rewardSlot;

        public WigRVROccupyInfo() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

			// 보상
			{				
				// The slot is parented under the grid and the grid is repositioned so the hidden
				// slot already has its layout position when a result arrives.
				_rewardSlot = ItemHelper.CreateItemSlot(_rewardGrid.transform, 0.9f);
				_rewardSlot.gameObject.SetActive(false);
				_rewardGrid.Reposition();
			}

            // The two gauge sprite names are swapped by the player's faction, so the player's own
            // side always gets "gauge_bar_5" and the opposing side "gauge_bar_4".
            if (Singleton<Account>.Instance.CurrentFactionType == FactionGroupType.FGT_PC_1)
            {
                _sliderImgArkand.spriteName = "gauge_bar_5";
                _sliderImgBelzabue.spriteName = "gauge_bar_4";
            }
            else
            {
                _sliderImgArkand.spriteName = "gauge_bar_4";
                _sliderImgBelzabue.spriteName = "gauge_bar_5";
            }

			_victoryImg.gameObject.SetActive(false);

            _objArkandVictoryGroup.SetActive(false);
            _objBelzabueVictoryGroup.SetActive(false);

			// Starts in the in-play layout; Refresh switches to the result group only on a final
			// result.
			_objPlayingInfoGroup.SetActive(true);
			_objResultInfoGroup.SetActive(false);
        }

		/// <summary>
		/// Converts the remaining seconds to text through Utility.GetRemainTime.
		/// </summary>
		private void _SetPlayingTime(float playingTime)
		{
			_timerLabel.text = Utility.GetRemainTime(playingTime);
		}

        /// <summary>
        /// Entries are matched to sides by AllianceType, so list order does not matter. The entry
        /// whose AllianceType equals the player's faction value also drives the personal score and,
        /// when finalResult is true, the banner, the result layout and the reward. Every entry,
        /// mine or not, updates its role counts and score gauge.
        /// </summary>
        public void Refresh(List<Shared.OccupyResult> dataList, bool finalResult, float playingTime, bool isGuildWar)
        {
            _SetPlayingTime(playingTime);
            for (int i = 0; i < dataList.Count; i++)
            {
                Shared.OccupyResult v = dataList[i];

                // 나의 팀 결과는 개인점수를 보여줘야 하기때문에 다른처리
                if ((int)Singleton<Account>.Instance.CurrentFactionType == v.AllianceType)
                {
                    _SetMyTeamList(v.OccupyHeroList, finalResult);

                    // 전장 종료
                    if (finalResult)
                    {
                        // The title group is hidden so the victory banner that _ShowVictory turns
                        // on takes its place.
                        _titleGroup.SetActive(false);
						_ShowVictory((GameClearType)v.ClearType);

						_objResultInfoGroup.SetActive(true);
						_objPlayingInfoGroup.SetActive(false);

                        _SetRewardData(_rewardSlot, v.RewardIdx);
                    }
                }
                
                // 역할 합계
                _ShowRoleCount(v.OccupyHeroList, (FactionGroupType)v.AllianceType);

                // 슬라이드
                _SetScoreSlider((FactionGroupType)v.AllianceType, v.TotalDragonBloodPoint, isGuildWar);
            }

            // Left is always the faction 1 side and right the faction 2 side, matching the gauges
            // and role counts. A player on faction 1 sees their own guild on the left, and on
            // faction 2 on the right. If the guild war data is missing, the titles keep their
            // previous text and only an error is logged.
            if (isGuildWar)
            {
                var guildData = Singleton<Account>.Instance.GuildWarContainer.GuildWarOccupyData;
                if (guildData != null)
                {
                    if (Singleton<Account>.Instance.CurrentFactionType == FactionGroupType.FGT_PC_1)
                    {
                        _leftTeamTitle.text = guildData.OurGuildData.GuildSimpleData.GuildName;
                        _rightTeamTitle.text = guildData.EnemyGuildData.GuildSimpleData.GuildName;
                    }
                    else
                    {
                        _leftTeamTitle.text = guildData.EnemyGuildData.GuildSimpleData.GuildName;
                        _rightTeamTitle.text = guildData.OurGuildData.GuildSimpleData.GuildName;
                    }
                }
                else
                {
                    Logger.error("길드전이 시작 됬는데 컨테이너에 GuildWarOccupyInfo 가 없다.");
                }
            }
            else
            {
				_leftTeamTitle.text = StringTable.GetString(_ID_TextTable.T_COMMON_TEAM_NAME_A);
				_rightTeamTitle.text = StringTable.GetString(_ID_TextTable.T_COMMON_TEAM_NAME_B);
            }
        }

		/// <summary>
		/// Counts heroes per role by using the role value directly as an index into a five-slot
		/// array. For example, roles Defend, Defend, Medic give Defend 2 and Medic 1, and 0 for the
		/// others. Only faction 1 or faction 2 updates a label set; any other faction is counted
		/// but not shown.
		/// </summary>
		private void _ShowRoleCount(List<Shared.OccupyHeroResult> occupyHeroList, FactionGroupType factionType)
		{
			int[] rank = new int[5];	// 0번 index는 사용 안함

			for (int i = 0; i < occupyHeroList.Count; ++i)
			{
				Shared.OccupyHeroResult hero = occupyHeroList[i];
				rank[(int)hero.nRole]++;
			}

			if (FactionGroupType.FGT_PC_1 == factionType)
			{
				_totalDef_a.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Defend]);		//URT_FRONT
				_totalAtk_a.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Attack]);		//URT_BACK
				_totalHeal_a.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Medic]);	//URT_HEALER
				_totalSup_a.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Support]);	//URT_SUPPORT
			}
			else if(FactionGroupType.FGT_PC_2 == factionType)
			{
				_totalDef_b.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Defend]);		//URT_FRONT
				_totalAtk_b.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Attack]);		//URT_BACK
				_totalHeal_b.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Medic]);	//URT_HEALER
				_totalSup_b.text = string.Format("{0}", rank[(int)Shared.Occupy_Role.OR_Support]);	//URT_SUPPORT
			}
		}

		/// <summary>
		/// Looks up the reward group row whose Group equals the given index. If no row matches, the
		/// slot is left untouched. Otherwise the row's type and parameter are converted to a
		/// currency type, and RewardMax is shown as the amount.
		/// </summary>
		private void _SetRewardData(ItemSlot slot, int rewardGroupIdx)
		{
			var rewardGroup = PParam.FindData<int, Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), (x) => x.Group == rewardGroupIdx);
			if (rewardGroup == null)
				return;
			
			var rewardType = CurrencyContainer.ConvertToCurrencyType((CostType)rewardGroup.RewardType, rewardGroup.RewardParam);

			_SetReward(slot, rewardType, rewardGroup.RewardParam, rewardGroup.RewardMax, StringTable.GetString(_ID_TextTable.T_WINDOW_RVR_REWARD), Color.white);
		}

		/// <summary>
		/// Empties the slot first so nothing from an earlier reward remains. Item rewards need a
		/// matching item row, and without one the slot stays empty and an error is logged. Other
		/// currency types are shown directly by their type value. In both shown cases a touch opens
		/// a simple view with the same id and amount. The name label is shown only for a non-empty
		/// title.
		/// </summary>
		private void _SetReward(ItemSlot rewardSlot, CurrencyType rewardType, int pparamId, int amount, string title, Color title_color)
		{
			rewardSlot.EmptySlot();

			if (rewardType == CurrencyType.Item)
			{
				var item = PParam.Instance.GetData_Item(pparamId);
				if (item != null)
				{
					rewardSlot.gameObject.SetActive(true);
					rewardSlot.SetInfo(item, amount);

					// The lambda captures pparamId and amount, so later touches show the values
					// from this call.
					rewardSlot.SetCallbackWhenTouch((slot) =>
					{
						ItemHelper.ShowSimpleView(CurrencyType.Item, pparamId, amount, true);
					});
				}
				else
				{
					rewardSlot.EmptySlot();
					Logger.error("보상을 아이템pparam에서 찾을수 없다, linkId:{0}", pparamId);
				}
			}
			else
			{
				rewardSlot.gameObject.SetActive(true);
				rewardSlot.SetInfo((int)rewardType, amount);

				rewardSlot.SetCallbackWhenTouch((slot) =>
				{
					ItemHelper.ShowSimpleView(rewardType, pparamId, amount, true);
				});
			}

			if (!string.IsNullOrEmpty(title))
			{
				rewardSlot.SetNameLabel(title, title_color);
				rewardSlot.SetActiveNameLabel(true);
			}
			else
			{
				rewardSlot.SetActiveNameLabel(false);
			}
		}

		/// <summary>
		/// gameresult에 승패 설정
		/// </summary>
		private void _ShowVictory(GameClearType clearType)
		{		
			// The banner is turned on before the type is checked, so it is visible in every
			// branch.
			_victoryImg.gameObject.SetActive(true);

			// On a win, the player's own faction group is shown: Arkand for faction 1, Belzabue
			// otherwise.
			if (clearType == GameClearType.GCT_Win)
			{		
				_victoryImg.spriteName = "Victory_txt";

                if (Singleton<Account>.Instance.CurrentFactionType == FactionGroupType.FGT_PC_1)
                {
                    _objArkandVictoryGroup.SetActive(true);
                    _objBelzabueVictoryGroup.SetActive(false);
                }
                else
                {
                    _objArkandVictoryGroup.SetActive(false);
                    _objBelzabueVictoryGroup.SetActive(true);
                }
			}
			else if (clearType == GameClearType.GCT_Lose)
			{
				_victoryImg.spriteName = "Defeat_txt";

                if (Singleton<Account>.Instance.CurrentFactionType == FactionGroupType.FGT_PC_1)
                {
                    _objArkandVictoryGroup.SetActive(false);
                    _objBelzabueVictoryGroup.SetActive(true);
                }
                else
                {
                    _objArkandVictoryGroup.SetActive(true);
                    _objBelzabueVictoryGroup.SetActive(false);
                }
			}
			else if (clearType == GameClearType.GCT_Draw)
			{
				_victoryImg.spriteName = "Draw_txt";

                // A draw shows neither side's group.
                _objArkandVictoryGroup.SetActive(false);
                _objBelzabueVictoryGroup.SetActive(false);
            }
			else
            {
                Logger.error("RVR 알수없는 승리타입, {0}", clearType);
            }
		}

        /// <summary>
        /// Scans the whole list and writes scores for every hero whose UnitIdx equals the current
        /// unit. If none matches, the score labels keep their previous text.
        /// </summary>
        private void _SetMyTeamList(List<Shared.OccupyHeroResult>  myTeamList, bool finalResult)
        {
            for (int i = 0; i < myTeamList.Count; i++)
            {
                var hero = myTeamList[i];

                if (hero.UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
                {
                    _MyScore(hero, finalResult);
                }
            }
        }

		/// <summary>
		/// The four point parts are written with a leading plus, and the total is their sum. In the
		/// final result the reward stack is the total divided by 100 and rounded. For example, a
		/// total of 250 gives 2.5, which Mathf.Round takes to the even value 2, while 260 gives 3.
		/// </summary>
		private void _MyScore(Shared.OccupyHeroResult data, bool finalResult)
		{
			if (finalResult)
			{
				_scoreBattle.text = string.Format("+{0}", data.battlePoint);
				_scoreBasePoint.text = string.Format("+{0}", data.occupyPoint);
				_scoreSupport.text = string.Format("+{0}", data.supportPoint);
				_scoreJoin.text = string.Format("+{0}", data.joinPoint);
				int total = data.battlePoint + data.occupyPoint + data.supportPoint + data.joinPoint;
				_scoreTotal.text = string.Format("{0}", total);
				// Dividing by 100f keeps the fraction for rounding, where integer division would
				// always drop it.
				_rewardStack.text = string.Format("+{0}", (int)Mathf.Round(total / 100f));
			}
			else
			{
				_scoreBattle_playing.text = string.Format("+{0}", data.battlePoint);
				_scoreBasePoint_playing.text = string.Format("+{0}", data.occupyPoint);
				_scoreSupport_playing.text = string.Format("+{0}", data.supportPoint);
				_scoreJoin_playing.text = string.Format("+{0}", data.joinPoint);
				_scoreTotal_playing.text = string.Format("{0}", data.battlePoint + data.occupyPoint + data.supportPoint + data.joinPoint);
			}
		}

        /// <summary>
        /// The gauge fill is score divided by the victory point target, which depends on whether
        /// this is a guild war. For example, with a target of 1000 a score of 300 fills 0.3. Any
        /// faction other than faction 1 updates the Belzabue side.
        /// </summary>
        private void _SetScoreSlider(FactionGroupType factionType, int score, bool isGuildWar)
        {
            int victoryPoint = isGuildWar ? SharedConstants.GUILDWAR_VICTORY_POINT : SharedConstants.OCCUPY_VICTORY_POINT;
			// Both operands are cast to float so the ratio is fractional and not an integer
			// quotient of 0.
			float t = (float)score / (float)victoryPoint;
            if (factionType == FactionGroupType.FGT_PC_1)
			{
				_labelArkandScore.text = score.ToString();
                _sliderArkand.value = t;
			}
			else
			{
			    _labelBelzabueScore.text = score.ToString();
                _sliderBelzabue.value = t;
			}
		}
    }
}
