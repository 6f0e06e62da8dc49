/*
 * Shows a popup listing guild war rank rewards and guild MVP rewards, with a countdown to the
 * weekly ranking time. Open activates the object and registers for the escape key. It fills the
 * grid and computes the remaining seconds, and it primes the refresh timer so the first update
 * redraws the label at once. The update method lowers the remaining time every frame but rewrites
 * the label only about once per second. Close releases the escape listener, clears the grid and
 * hides the object; Awake calls it so the popup starts hidden and empty.
 */
using System;
using PO.Logic;
using PO.UI;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
public class WigGuildWarPointRankReward : Widget, IEscapeKeyListener
{
    #region Variables (Serialize)
    
    [SerializeField] private GameObject _closeBtn = null;
    [SerializeField] private UILabel _remainTimeLabel = null;
    [SerializeField] private UIReuseGrid _reusegrid;
    
    #endregion

    #region Variables (Private)

    private EscapeListenerInfo _escapeInfo = null;
    /// <summary>
    /// Seconds left until the next weekly ranking time; lowered every frame, so it can go below
    /// zero.
    /// </summary>
    private double _leagueRamainTime = 0;
    
    private const float TIME_REFRESH_INTERVAL = 1;
    /// <summary>
    /// Seconds collected since the last label redraw.
    /// </summary>
    private float _time_refresh_timer = 0;
    #endregion


    #region Init

    public WigGuildWarPointRankReward() : base(UpdateType.Update) { }

    protected override void Awake()
    {
        base.Awake();
        ButtonHandler.Click(_closeBtn, x => Close());
        // Runs Close straight after wiring the button, so the widget stays hidden with an empty
        // grid until Open is called.
        Close();
    }

    public override void update(float elapsed_time)
    {
        // Counted every frame, not only on redraw frames, so the countdown keeps pace with real
        // time.
        _leagueRamainTime -= elapsed_time;

        _time_refresh_timer += elapsed_time;
        if (_time_refresh_timer < TIME_REFRESH_INTERVAL)
            return;

        // Reset to zero rather than reduced by the interval, so any fraction past one second is
        // dropped.
        _time_refresh_timer = 0.0f;

        // Nothing in update recomputes the remaining time, so once it reaches zero the calculating
        // text stays until the next Open.
        if (_leagueRamainTime > 0)
        {
            _remainTimeLabel.text = string.Format(StringTable.GetString(_ID_TextTable.T_POPUP_GUILDBATTLE_RAKING_REWARD_REMAINTIME), Utility.GetRemainTime(_leagueRamainTime));
        }
        else
        {
            _remainTimeLabel.text = StringTable.GetString(_ID_TextTable.T_RANK_CALCULATING);
        }
    }

    /// <summary>
    /// Sets the remaining seconds from the server's current time to the closest upcoming ranking
    /// weekday, hour and minute. With no reset info it logs an error and leaves the previous value,
    /// which is 0 on a first open and so shows the calculating text.
    /// </summary>
    private void _calcSeasonRemainTime()
    {
        DailyResetTimeInfo info = Account.Instance.TimeContainer.DailyResetTimeInfo;
        if (info == null)
        {
            Logger.error("길드전 보상UI 오픈 시 TimeContainer.DailyResetTimeInfo = null");
            return;
        }
        TimeSpan remainSpan = Utility.GetClosestRemainTime_DayOfWeek(info.ServerTimeNow, (DayOfWeek)SharedConstants.GUILDPVP_WEEKRANKING_DAY, SharedConstants.GUILDPVP_WEEKRANKING_HOUR, SharedConstants.GUILDPVP_WEEKRANKING_MIN);
        _leagueRamainTime = remainSpan.TotalSeconds;
    }
    
    #endregion

    #region Functions

    public void OnTouchEscapeKey()
    {
        Close();
    }

    
    /// <summary>
    /// Guild rank rows go in first and MVP rows after them, sharing one running index; for example,
    /// three rank entries and two MVP entries get indices 0–2 and then 3–4. IsGuildRankData tells
    /// each cell which group of fields it holds. Cells are drawn once, after all items are added.
    /// </summary>
    void _setupItemList()
    {
        int i = 0;

        //길드 Rank Reward
        var allData = PParam.Instance.GetAllData_GuildAllianceBattleReward();
        //Guild MVP Reward
        var allMVPData = PParam.Instance.GetAllData_MVPReward();

        var uE0 = allData.GetEnumerator();
        while (uE0.MoveNext())
        {
            GuildWarPointRankRewardItemCellData ciCD = new GuildWarPointRankRewardItemCellData();
            ciCD.Index = i++;
            ciCD.RankMin = uE0.Current.Value.Rankmin;
            ciCD.RankMax = uE0.Current.Value.RankMax;
            ciCD.RewardID = uE0.Current.Value.RewardID;

            ciCD.IsGuildRankData = true;

            _reusegrid.AddItem(ciCD, false);
        }
        
        //Guild MVP Rewards
        var uE1 = allMVPData.GetEnumerator();
        while (uE1.MoveNext())
        {
            GuildWarPointRankRewardItemCellData ciCD = new GuildWarPointRankRewardItemCellData();
            ciCD.Index = i++;
            // The MVP title comes from the text table, looked up by the entry's Index.
            ciCD.MvpTypeText = StringTable.GetString((int)PParam._Table_ID.TextTable, 0, uE1.Current.Value.Index);
            ciCD.MvpRank = uE1.Current.Value.Rank;
            ciCD.MvpRankRewardID = uE1.Current.Value.RewardID;            
            
            ciCD.IsGuildRankData = false;

            _reusegrid.AddItem(ciCD, false);
        }
        
        _reusegrid.UpdateAllCellData();
    }
    
    private void _clearItemList()
    {
        _reusegrid.RemoveCellAll();
        _reusegrid.InitData();
        _reusegrid.ClearItem();
    }

    #endregion



    #region Public

    public bool IsOpen()
    {
        return gameObject.activeSelf;
    }

    public void Open()
    {
        gameObject.SetActive(true);
        
        if (_escapeInfo == null)
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

        // Setting the timer to the full interval makes the very next update redraw the label
        // instead of waiting one second.
        _time_refresh_timer = TIME_REFRESH_INTERVAL;
        // Adds items onto whatever the grid holds, so it expects the empty grid that Close leaves
        // behind.
        _setupItemList();
        _calcSeasonRemainTime();
    }

    public void Close()
    {
        // Released and cleared, so the next Open registers a fresh listener.
        if (_escapeInfo != null)
        {
            _escapeInfo.Release();
            _escapeInfo = null;
        }

        _clearItemList();
        
        gameObject.SetActive(false);
    }
    #endregion
}
}
