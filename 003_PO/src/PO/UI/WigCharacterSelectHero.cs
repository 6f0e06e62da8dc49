/*
 * Runs the character-select screen's main panel: server name, alliance badge, recommend marker,
 * hero slot row and the info panel for the current hero. Most buttons forward to static callbacks
 * assigned elsewhere; options and the event popup are handled here. SelectHero chooses what to
 * show by state. For an opened hero, it finds the owned hero record, works out the experience bar
 * fraction from the level tables and fills the hero info panel. For a closed hero, it shows class
 * info from hero data instead. Init clears every slot highlight, so calling it after SelectHero
 * drops the selected mark.
 */
using UnityEngine;
using PO.Logic;
using PO;
using System;
using static PParam3.PParamData_One;

namespace PO.UI
{
  internal class WigCharacterSelectHero : Widget
  {
    /// <summary>
    /// Static hooks for the buttons below. Each handler checks for null, so an unassigned hook
    /// makes its button do nothing.
    /// </summary>
    public static System.Action OnClickBackCallback;
    public static System.Action OnClickShapeChangeCallback;
    public static System.Action OnClickNameChangeCallback;
    public static System.Action OnClickDeleteCallback;

    [SerializeField]
    private WigCharacterClassInfo _wigCharacterClassInfo;
    
    [SerializeField]
    private WigCharacterSelectHeroInfo _wigCharacterSelectHeroInfo;

    [SerializeField]
    private WigCharacterHeroSlot _wigCharacterHeroSlot;
    
    [SerializeField]
    private UILabel _lblServerName;

    [SerializeField]
    private UITexture _imgAlliance;

    [SerializeField]
    private GameObject _recommendGroup;

    [SerializeField]
    private UILabel _lblAlliance;

    [SerializeField]
    private GameObject _btnBack;

    [SerializeField]
    private GameObject _btnShapeChange;

    [SerializeField]
    private GameObject _btnOption;

    [SerializeField]
    private GameObject _btnDelete;

    [SerializeField]
    private GameObject _btnNameChange;

    [SerializeField]
    private UIGrid _grid;

    [SerializeField]
    private WigSimpleOption _wigSimpleOption;

    [SerializeField]
    private GameObject _eventPopup;

    [SerializeField]
    private GameObject _btnEventPopupConfirm;

    public WigCharacterSelectHero() : base(UpdateType.None) 
    {

    }

    protected override void Awake()
    {
      base.Awake();

      ButtonHandler.Click(_btnBack, (x)=>
      {
        if (OnClickBackCallback != null) OnClickBackCallback();
      });

      ButtonHandler.Click(_btnShapeChange, (x)=>
      {
        if (OnClickShapeChangeCallback != null) OnClickShapeChangeCallback();
      }).UseOffset = false;

      ButtonHandler.Click(_btnNameChange, (x)=>
      {
        if (OnClickNameChangeCallback != null) OnClickNameChangeCallback();
      }).UseOffset = false;

      ButtonHandler.Click(_btnOption, (v) => 
      {
        this._wigSimpleOption.Open();
      });

      ButtonHandler.Click(_btnDelete, (v) => 
      {
        if (OnClickDeleteCallback != null) OnClickDeleteCallback();
      });

      // Closing the event popup also clears the escape handler that ShowEventPopup installed.
      ButtonHandler.Click(_btnEventPopupConfirm, (x)=>{
        _eventPopup.SetActive(false);
        CharacterSelectUI.OnTouchEscapeKey = null;
      });
    }

    public void Init()
    {
      // Refreshes the server name and recommend marker before filling the slot row. The alliance
      // badge is set separately through SetAlliance.
      this.gameObject.SetActive(true);

      this._SetServerName();
      this.SetRecommendIcon();
      this._wigCharacterHeroSlot.Init(Singleton<Account>.Instance.CurrentHeroList);
    }

    public void SelectHero(_ID_Hero hero_id, GameState_Character.State state, GameState_Character.HeroChangeData heroChangeData)
    {
      // The slot highlight moves even when a later lookup fails and returns early.
      _wigCharacterHeroSlot.SelectSlot(hero_id);
      if (state == GameState_Character.State.Select_Opened)
      {
        _wigCharacterClassInfo.Hide();

        // Heroes are matched by PParamID against the hero ID, so only heroes the account owns are
        // found.
        var heroSimpleData = Singleton<Account>.Instance.CurrentHeroList.Find(x => x.PParamID == (int)hero_id);
        if (heroSimpleData == null)
        {
          Debug.LogErrorFormat("WigCharacterSelectHero.SelectHero: HeroSimpleData not found for hero_id={0} (list count={1}).", (int)hero_id,
            Singleton<Account>.Instance.CurrentHeroList != null ? Singleton<Account>.Instance.CurrentHeroList.Count : -1);
          return;
        }
        var expTable = PParam.Instance.GetAllData_ExpTable();
        var beyondLevels = PParam.Instance.GetAllData_BeyondLevel();
        // Entry 1 supplies the default bar maximum, which is used unchanged when the hero is at
        // level 1 or below.
        if (expTable == null || !expTable.ContainsKey(1))
        {
          Debug.LogError("WigCharacterSelectHero.SelectHero: ExpTable data missing or invalid.");
          return;
        }
        var mapData = PParam.Instance.GetData_Map(heroSimpleData.LastZonePParamID);
        string map = string.Empty;
        if (mapData != null)
        {
          map = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapData.ID);
        }
        else
        {
          Debug.LogWarningFormat(
            "WigCharacterSelectHero.SelectHero: Data_Map missing for LastZonePParamID={0}. Map name cleared; add client PParam Map row or fix LastZonePParamID.",
            heroSimpleData.LastZonePParamID);
        }
        // These defaults remain for a level-1 hero, e.g. Exp 50 against an entry-1 Exp of 200
        // gives a bar of 0.25.
        float maxValue = expTable[1].Exp;
        float currValue = heroSimpleData.Exp;
        // The displayed level adds beyond levels to the base level. This sum is also what gets
        // compared with the maximum hero level.
        int initLevel = heroSimpleData.Level + heroSimpleData.BeyondLevel;
        long checkExp = 0;
        if (heroSimpleData.Level == expTable.Count) //Max 레벨인 경우
        {
          // At or above the maximum hero level, the bar shows awaken progress from the awaken
          // start exp to the end exp.
          if(initLevel >= Logic.Account.GetHeroMaxLevel())
          {
            if(Singleton<Account>.Instance.AwakenData == null)
            {
              Debug.LogWarning("WigCharacterSelectHero.SelectHero: AwakenData is null (awaken exp bar).");
              currValue = 0f;
              maxValue = 1f;
            }
            else
            {
              // Example: AwakenExp 1500 with start 1000 and end 3000 gives 500 out of 2000, a
              // quarter bar.
              currValue = (float)(Singleton<Account>.Instance.AwakenData.AwakenExp) - Logic.Account.GetAwakenStartExp();
              maxValue = Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp();
            }
          }
          else
          {
            if (beyondLevels == null)
            {
              Debug.LogError("WigCharacterSelectHero.SelectHero: BeyondLevel table null.");
              return;
            }
            // Subtracts the demand of every finished beyond level, rows 0 to BeyondLevel-1, from
            // total BeyondExp, then divides by the current row's demand. Example: BeyondLevel 2
            // with rows 0 and 1 demanding 100 and 150 and BeyondExp 300 gives 50 over row 2's
            // demand.
            currValue = (float)heroSimpleData.BeyondExp;
            for (int i = 0; i < heroSimpleData.BeyondLevel; i++)
            {
              if (!beyondLevels.ContainsKey(i))
              {
                Debug.LogErrorFormat("WigCharacterSelectHero.SelectHero: BeyondLevel row missing i={0}", i);
                return;
              }
              checkExp += beyondLevels[i].DemandBeyondExp;
            }
            if (!beyondLevels.ContainsKey(heroSimpleData.BeyondLevel))
            {
              Debug.LogErrorFormat("WigCharacterSelectHero.SelectHero: BeyondLevel row missing BeyondLevel={0}", heroSimpleData.BeyondLevel);
              return;
            }
            currValue -= checkExp;
            maxValue = beyondLevels[heroSimpleData.BeyondLevel].DemandBeyondExp;
          }
        }
        else if (heroSimpleData.Level > 1)
        {
          // Between levels, the bar is the exp gained since the previous level's threshold over
          // the gap to the next one. Example: Level 3 with thresholds of 200 for level 2 and 500
          // for level 3 and Exp 350 gives 150/300 = 0.5.
          if (!expTable.ContainsKey(heroSimpleData.Level - 1) || !expTable.ContainsKey(heroSimpleData.Level))
          {
            Debug.LogErrorFormat("WigCharacterSelectHero.SelectHero: ExpTable missing keys for level {0}", heroSimpleData.Level);
            return;
          }
          currValue -= expTable[heroSimpleData.Level - 1].Exp;
          maxValue = expTable[heroSimpleData.Level].Exp - expTable[heroSimpleData.Level - 1].Exp;
        }

        // 체인지 버튼
        bool isHeroShapeChangeOpen = heroChangeData != null && heroChangeData.IsOwnerShapeDataChange;
        bool isHeroNameChangeOpen = heroChangeData != null && heroChangeData.IsOwnerHeroNameChange;
        bool hasOwnHeroNameChange = heroChangeData != null && heroChangeData.IsRequireOwnerHeroNameChange;

        // A null heroChangeData hides both change buttons and treats the name as not needing a
        // change.
        _btnShapeChange.SetActive(isHeroShapeChangeOpen);
        _btnNameChange.SetActive(isHeroNameChangeOpen);

        // Re-lays out the grid after the buttons' visibility changes.
        if (_grid != null) _grid.Reposition();

        if (_wigCharacterSelectHeroInfo == null)
        {
          Debug.LogError("WigCharacterSelectHero.SelectHero: _wigCharacterSelectHeroInfo is not assigned (prefab).");
          return;
        }
        // Awaken level comes from account-wide data rather than the hero record, and is 0 when
        // that data is absent.
        int awakenLevel = Singleton<Account>.Instance.AwakenData != null ? Singleton<Account>.Instance.AwakenData.AwakenLevel : 0;
        // Guards against a zero or negative maximum by showing an empty bar; the ratio itself is
        // not clamped.
        float expBar = maxValue > 0.0001f ? currValue / maxValue : 0f;
        _wigCharacterSelectHeroInfo.Init((_ID_Hero)heroSimpleData.PParamID, 
                                          initLevel,
                                          awakenLevel,
                                          heroSimpleData.HeroName,
                                          expBar,
                                          heroSimpleData.BattlePower, 
                                          map, 
                                          hasOwnHeroNameChange, 
                                          heroSimpleData.SecondClassID);
      }
      else if (state == GameState_Character.State.Select_Closed)
      {
        // Closed heroes come from static hero data, so no owned record is needed. The owned-hero
        // panel and the change buttons are hidden.
        Data_Hero heroData = PParam.Instance.GetData_Hero((int)hero_id);
        if (heroData == null)
        {
          Debug.LogErrorFormat("WigCharacterSelectHero.SelectHero: Data_Hero null for hero_id={0}", (int)hero_id);
          return;
        }
        _wigCharacterClassInfo.Init(hero_id,
                                    heroData.HeroInfoMovieName,
                                    StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Desc, heroData.ID),
                                    StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Difficulty, heroData.ID),
                                    StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Talent, heroData.ID));
        _wigCharacterSelectHeroInfo.Hide();
        _btnShapeChange.SetActive(false);
        _btnNameChange.SetActive(false);
      }
    }

    internal void SetRecommendIcon()
    {
      // With any hero already on the account, the recommend marker is always hidden. Otherwise it
      // shows only when CurrentAlliance equals recommendAlliance exactly.
      if(Singleton<Account>.Instance.CurrentHeroList.Count > 0)
      {
        _recommendGroup.SetActive(false);
        return;
      }

      _recommendGroup.SetActive(WigCharacterSelectAlliance.recommendAlliance == Singleton<Account>.Instance.CurrentAlliance);
    }

    internal void SetAlliance(bool visible = true)
    {
      // Toggles the icon's parent object rather than the icon itself.
      if (!visible)
      {
        _imgAlliance.transform.parent.gameObject.SetActive(false);
        return;
      }
      else
      {
        _imgAlliance.transform.parent.gameObject.SetActive(true);
      }

      string allianceIconPath = string.Empty;
      string allianceName = string.Empty;

      // An alliance other than Arkand or Belzabue leaves both the icon path and the name empty.
      if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
      {
        allianceIconPath = "ETC/Item_arkend_2";
        allianceName = StringTable.GetString(112254);
      }
      else if(Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
      {
        allianceIconPath = "ETC/Item_belzabub_2";
        allianceName = StringTable.GetString(112255);
      }

      _imgAlliance.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(allianceIconPath);
      _lblAlliance.text = allianceName;
    }

    public void ShowEventPopup()
    {
      _eventPopup.SetActive(true);
      // Escape closes the popup and clears itself, matching the confirm button's handler.
      CharacterSelectUI.OnTouchEscapeKey = () => 
      {
        _eventPopup.SetActive(false);
        CharacterSelectUI.OnTouchEscapeKey = null;
      };
    }
    
    private void _SetServerName()
    {
      // The label comes from the group chosen on the alliance screen plus the region's server ID.
      // When no server list row matches, the raw pair is shown, e.g. regionKey 3 and serverID 12
      // give "3-12".
      var serverID = WigCharacterSelectAlliance.SelectSererGroupData.ID;
      var regionKey = Singleton<Account>.Instance.CurrentRegionData.HiveServerID;
      var serverListInfo = PParam.GetServerListInfoData(serverID, regionKey);

      if (serverListInfo != null)
      {
        _lblServerName.text = StringTable.GetString((int)PParam._Table_ID.ServerListInfo, 0, serverListInfo.Index);
      }
      else
      {
        _lblServerName.text = string.Format("{0}-{1}", regionKey, serverID);
      }
    }
  }
}
