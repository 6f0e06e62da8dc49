/*
 * Fills the owned-hero info panel with level, name, battle power, second class name, location and
 * an experience gauge, and hides it on request. At or above the maximum hero level, the gauge
 * switches to the awaken sprite and the awaken level group appears. Below that level, the plain
 * gauge sprite is used and the group is hidden.
 */
using UnityEngine;
using PO.Logic;
using PO;
using static PParam3.PParamData_One;

namespace PO.UI
{
  internal class WigCharacterSelectHeroInfo : Widget
  {
    [SerializeField]
    private UIGrid _grid;
    
    [SerializeField]
    private UILabel _lblName;

    [SerializeField]
    private UILabel _lblLevel;

    [SerializeField]
    private GameObject _objInfoGroup;

    [SerializeField]
    private UILabel _lblAwakenLevel;

    [SerializeField]
    private UISprite _imgExp;

    [SerializeField]
    private UILabel _lblBattlePower;

    [SerializeField]
    private UILabel _lbl_2ndClassName;

    [SerializeField]
    private UILabel _lblCurrLocation;

    public WigCharacterSelectHeroInfo() : base(UpdateType.None) {}

    protected override void Awake()
    {
      base.Awake();
    }

    public void Init(_ID_Hero heroID, int level, int awakenLevel, string name, float expRate, int battlePower, string currLocation, bool isOverlapName, int secondClassID)
    {
      this.gameObject.SetActive(true);

      _lblLevel.text = string.Format(StringTable.GetString(300500), level);
      _lblName.text = string.Format(StringTable.GetString(300501), name);

      // A flagged name gets an extra line from the string table appended below it.
      if(isOverlapName == true)
      {
        _lblName.text = $"{ _lblName.text }\n{ StringTable.GetString(769699) }";
      }

      if (level >= Logic.Account.GetHeroMaxLevel())
      {
        _objInfoGroup.SetActive(true);
        _lblAwakenLevel.text = awakenLevel.ToString();
        _imgExp.spriteName = "awaken_exp_bar";
      }
      else  //각성 게이지가 아닌경우만 초기화 진행
      {
        _objInfoGroup.SetActive(false);
        _imgExp.spriteName = "lobby_gauge_2";
      }      

      // Re-lays out the grid after _objInfoGroup changes visibility.
      _grid.Reposition();
      
      // expRate is applied as given; SelectHero passes the ratio of current exp to required exp.
      _imgExp.fillAmount = expRate;
      // Battle power is formatted with the culture returned by Utility.GetCultureInfo.
      _lblBattlePower.text = string.Format(Utility.GetCultureInfo(), StringTable.GetString(192708), battlePower);
      var secondClassName = PO.Logic.Heroes.GetHeroClassName(heroID, secondClassID);
      _lbl_2ndClassName.text = string.Format(StringTable.GetString(850015), secondClassName);
      _lblCurrLocation.text = string.Format(StringTable.GetString(192725), currLocation);
    }

    internal void Hide()
    {
      this.gameObject.SetActive(false);
    }
  }
}
