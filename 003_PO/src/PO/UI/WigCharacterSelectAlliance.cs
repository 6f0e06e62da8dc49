/*
 * Drives a three-step alliance flow: a recommendation screen, a selection screen for the two
 * alliances, and a confirm screen, switched by toggling their root objects. Show resets to the
 * recommendation page, or jumps straight to selection when asked, and greys out alliances marked
 * limited by static flags. The select buttons open confirmation for one alliance, and confirming
 * reports the choice through the static SelectAlliance callback and hides the widget.
 * Selection-screen effects are destroyed before being recreated, so at most one of each exists.
 * The escape handler on CharacterSelectUI is replaced as the screens change, so back navigation
 * matches the current step.
 */
using System;
using PO;
using static PParam3.PParamData_One;
using SharedWeb;
using UnityEngine;

namespace PO.UI
{
  internal class WigCharacterSelectAlliance : Widget
  {
    /// <summary>
    /// Receives the chosen alliance once the player confirms. Every confirm path calls it, and the
    /// widget hides itself right after.
    /// </summary>
    public static Action<AllianceType> SelectAlliance { get; set; }

    /// <summary>
    /// Static server group whose ID WigCharacterSelectHero uses to build the server name label.
    /// </summary>
    public static ResGetServerGroupInfos_ServerGroupData SelectSererGroupData;

    /// <summary>
    /// When true, Show greys out the Arkand option and disables its select button, and
    /// _OpenSelectUI spawns no highlight effect for it.
    /// </summary>
    public static bool IslimitArkandAlliance;

    /// <summary>
    /// Same role as IslimitArkandAlliance, but for Belzabue.
    /// </summary>
    public static bool IslimitBelzabueAlliance;

    /// <summary>
    /// Compared against Arkand, Belzabue, All and None. It drives the recommend marks in Show and
    /// decides whether confirming first opens the recommend-reward panel.
    /// </summary>
    public static AllianceType recommendAlliance;

    [SerializeField]
    private GameObject _allianceRecommendObject;

    [SerializeField]
    private GameObject _allianceSelectObject;

    [SerializeField]
    private GameObject _allianceConfirmObject;

    [SerializeField]
    private GameObject _belzabueRecommendNextButton;

    [SerializeField]
    private GameObject _arkandRecommendNextButton;

    [SerializeField]
    private GameObject _belzabueRecommendObject;

    [SerializeField]
    private GameObject _arkandRecommendObject;

    [SerializeField]
    private AllianceSelectUIInfo _arkandSelectUIInfo;

    [SerializeField]
    private AllianceSelectUIInfo _belzabueSelectUIInfo;

    [SerializeField]
    private GameObject _arkandConfirmObject;

    [SerializeField]
    private GameObject _belzabueConfirmObject;

    [SerializeField]
    private GameObject _selectBackButtonObject;

    [SerializeField]
    private GameObject _confirmBackButtonObject;

    [SerializeField]
    private GameObject _confirmButtonObject;

    [SerializeField]
    private int _arkandRecommendShowTime;

    [SerializeField]
    private int _belzabueRecommendShowTime;

    [SerializeField]
    private UIWidget _allianceFXAnchor;

    [SerializeField]
    public GameObject _RecommendAllianceText;

    [SerializeField]
    public GameObject _RecommendAllianceIcon;

    [SerializeField]
    public AllianceRecommendReward _AllianceRecommendReward;

    private GameObject _allianceSelectFX;

    private GameObject _arkandSelectFX;

    private GameObject _belzabueSelectFX;

    /// <summary>
    /// The alliance picked on the select screen. It is set in _OpenConfirmUI and reported when the
    /// player confirms.
    /// </summary>
    private AllianceType _currSelectAllianceType;

    public WigCharacterSelectAlliance()
      : base(UpdateType.None)
    {
    }

    protected override void Awake()
    {
      base.Awake();
      // The recommendation screen shows Arkand first. Its next button swaps to the Belzabue page,
      // whose next button proceeds to selection.
      ButtonHandler.Click(this._arkandRecommendNextButton,
        (ButtonHandler.listener) (buttonHandler =>
        {
          this._arkandRecommendObject.SetActive(false);
          this._belzabueRecommendObject.SetActive(true);
        }));
      ButtonHandler.Click(this._belzabueRecommendNextButton,
        (ButtonHandler.listener) (buttonHandler => this._OpenSelectUI()));
      // Back from the select screen asks for confirmation. Yes switches the game to the Title
      // state, and No just closes the box.
      ButtonHandler.Click(this._selectBackButtonObject,
        (ButtonHandler.listener) (buttonHandler =>
        {
          string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
          string message = StringTable.GetString(_ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LOGOUT_POPUP_DESC);
          MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, message,
            eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
          messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES),
            (Action) (() => Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title)));
          messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO),
            (Action) null);
        }));
      ButtonHandler.Click(this._confirmBackButtonObject,
        (ButtonHandler.listener) (buttonHandler => this._OpenSelectUI()));
      ButtonHandler.Click(this._confirmButtonObject, (ButtonHandler.listener) (buttonHandler =>
      {
        // If the reward panel is not assigned, logs an error and confirms directly rather than
        // halting the flow.
        if ((UnityEngine.Object) this._AllianceRecommendReward == (UnityEngine.Object) null)
        {
          Logger.error(
            "_AllianceRecommendReward\uAC00 null \uC785\uB2C8\uB2E4. Editor Hierarchy\uC5D0\uC11C \uD560\uB2F9\uC774 \uB418\uC5B4 \uC788\uB098 \uD655\uC778\uC774 \uD544\uC694\uD569\uB2C8\uB2E4");
          // Clears the escape handler before handing off, so a later escape press cannot reopen
          // this widget's select screen after it is hidden.
          CharacterSelectUI.OnTouchEscapeKey = (Action) null;
          WigCharacterSelectAlliance.SelectAlliance(this._currSelectAllianceType);
          this.gameObject.SetActive(false);
        }
        else
        {
          // Choosing an alliance other than the recommended one confirms at once. Choosing the
          // recommended one first shows the reward panel and defers the confirm to its callback.
          // With recommendAlliance set to All, neither alliance equals it, so both confirm
          // directly.
          if (WigCharacterSelectAlliance.recommendAlliance != this._currSelectAllianceType)
          {
            CharacterSelectUI.OnTouchEscapeKey = (Action) null;
            WigCharacterSelectAlliance.SelectAlliance(this._currSelectAllianceType);
            this.gameObject.SetActive(false);
          }
          else
          {
            this._AllianceRecommendReward.gameObject.SetActive(true);
            this._AllianceRecommendReward.Init();

            this._AllianceRecommendReward.SetOpenUICallback((Action) (() =>
            {
              CharacterSelectUI.OnTouchEscapeKey = (Action) null;
              WigCharacterSelectAlliance.SelectAlliance(this._currSelectAllianceType);
              this.gameObject.SetActive(false);
            }));
          }
        }
      }));
      // The returned handlers are kept so that Show can enable or disable each select button
      // according to the limit flags.
      this._arkandSelectUIInfo.selectButtonHandler = ButtonHandler.Click(
        this._arkandSelectUIInfo.selectButton,
        (ButtonHandler.listener) (buttonHandler => this._OpenConfirmUI(AllianceType.Arkand)),
        "SndUI_Button_01", false);
      this._belzabueSelectUIInfo.selectButtonHandler = ButtonHandler.Click(
        this._belzabueSelectUIInfo.selectButton,
        (ButtonHandler.listener) (buttonHandler => this._OpenConfirmUI(AllianceType.Belzabue)),
        "SndUI_Button_01", false);
      // Both reward buttons open the same popup.
      ButtonHandler.Click(this._arkandSelectUIInfo.rewardButton,
        (ButtonHandler.listener) (buttonHandler => this._OpenRewardUI()));
      ButtonHandler.Click(this._belzabueSelectUIInfo.rewardButton,
        (ButtonHandler.listener) (buttonHandler => this._OpenRewardUI()));
    }

    private void _OpenRewardUI()
    {
      SingletonMB<MessageBoxManager>.Instance.Show(
        StringTable.GetString(847597),
        StringTable.GetString(847598),
        eMessageBox.RecommandAllianceReward,
        "SndUI_Popup_01", 6, true, 980);
    }

    public void Show(bool isRecommendSkip)
    {
      this.gameObject.SetActive(true);
      // Removes any selection effect left from a previous visit; _OpenSelectUI rebuilds it.
      if ((UnityEngine.Object) this._allianceSelectFX != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._allianceSelectFX);
      this._allianceFXAnchor.gameObject.SetActive(false);
      // Resets to the first recommendation page, Arkand, with the select and confirm screens
      // hidden.
      this._allianceRecommendObject.SetActive(true);
      this._arkandRecommendObject.SetActive(true);
      this._belzabueRecommendObject.SetActive(false);
      this._allianceSelectObject.SetActive(false);
      this._allianceConfirmObject.SetActive(false);
      // A limited alliance gets grey textures, a visible not-creatable marker and a disabled
      // select button; an unlimited one gets the reverse.
      this._arkandSelectUIInfo.imgTexture.SetGray(WigCharacterSelectAlliance.IslimitArkandAlliance);
      this._arkandSelectUIInfo.markTexture.SetGray(WigCharacterSelectAlliance.IslimitArkandAlliance);
      this._arkandSelectUIInfo.nonCreatableObject.SetActive(
        WigCharacterSelectAlliance.IslimitArkandAlliance);
      this._arkandSelectUIInfo.selectButtonHandler.IsEnabled =
        !WigCharacterSelectAlliance.IslimitArkandAlliance;
      this._belzabueSelectUIInfo.imgTexture.SetGray(WigCharacterSelectAlliance.IslimitBelzabueAlliance);
      this._belzabueSelectUIInfo.markTexture.SetGray(WigCharacterSelectAlliance.IslimitBelzabueAlliance);
      this._belzabueSelectUIInfo.nonCreatableObject.SetActive(
        WigCharacterSelectAlliance.IslimitBelzabueAlliance);
      this._belzabueSelectUIInfo.selectButtonHandler.IsEnabled =
        !WigCharacterSelectAlliance.IslimitBelzabueAlliance;
      // Example: recommendAlliance All marks both alliances as recommended, while None hides the
      // text and both marks.
      this._RecommendAllianceText.SetActive(
        WigCharacterSelectAlliance.recommendAlliance != AllianceType.None);
      this._arkandSelectUIInfo.recommendObject.SetActive(WigCharacterSelectAlliance.recommendAlliance == AllianceType.Arkand ||
        WigCharacterSelectAlliance.recommendAlliance == AllianceType.All);
      this._belzabueSelectUIInfo.recommendObject.SetActive(WigCharacterSelectAlliance.recommendAlliance == AllianceType.Belzabue ||
        WigCharacterSelectAlliance.recommendAlliance == AllianceType.All);
      // With isRecommendSkip set, the recommendation pages are bypassed and selection opens
      // immediately.
      if (!isRecommendSkip)
        return;
      this._OpenSelectUI();
    }

    private void _OpenConfirmUI(AllianceType currentAllianceType)
    {
      // Escape on the confirm screen goes through the reward panel's check, which is given a
      // callback that reopens the select screen.
      CharacterSelectUI.OnTouchEscapeKey = (Action) (() => this._AllianceRecommendReward.CheckAllianceRecommendUI((Action) (() => this._OpenSelectUI())));
      // Removes the per-alliance highlight effects while confirming; _OpenSelectUI recreates them
      // when the player returns.
      if ((UnityEngine.Object) this._arkandSelectFX != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._arkandSelectFX);
      if ((UnityEngine.Object) this._belzabueSelectFX != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._belzabueSelectFX);
      this._currSelectAllianceType = currentAllianceType;
      this._allianceSelectObject.SetActive(false);
      this._allianceConfirmObject.SetActive(true);
      // Only the confirm art for the chosen alliance is shown. The recommend icon appears only
      // when the choice equals recommendAlliance, so with All it stays hidden.
      this._arkandConfirmObject.SetActive(this._currSelectAllianceType == AllianceType.Arkand);
      this._belzabueConfirmObject.SetActive(this._currSelectAllianceType == AllianceType.Belzabue);
      this._RecommendAllianceIcon.SetActive(recommendAlliance == this._currSelectAllianceType);
    }

    private void _OpenSelectUI()
    {
      // The select screen sets no escape handler, so any handler left from the confirm screen is
      // dropped here.
      CharacterSelectUI.OnTouchEscapeKey = (Action) null;
      this._allianceRecommendObject.SetActive(false);
      this._allianceConfirmObject.SetActive(false);
      this._allianceSelectObject.SetActive(true);
      this._allianceFXAnchor.gameObject.SetActive(true);
      // Destroys before recreating so that repeated visits do not stack effect instances.
      if ((UnityEngine.Object) this._allianceSelectFX != (UnityEngine.Object) null)
      {
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._allianceSelectFX);
      }
      this._allianceSelectFX = FXUIHelper.GetFxUI(
        "FX/Prefabs/FXUI/FX_UI_Select_Alliance", this._allianceFXAnchor.gameObject.transform,
        this._allianceFXAnchor, 0, 1);
      this._allianceSelectFX.SetActive(true);
      if ((UnityEngine.Object) this._arkandSelectFX != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._arkandSelectFX);
      // A limited alliance gets no highlight effect. Its old effect is still destroyed just above,
      // so none lingers from an earlier visit.
      if (!WigCharacterSelectAlliance.IslimitArkandAlliance)
      {
        this._arkandSelectFX = FXUIHelper.GetFxUI(
          "FX/Prefabs/FXUI/FX_UI_Select_Hit_01",
          this._arkandSelectUIInfo.imgTexture.gameObject.transform,
          this._allianceFXAnchor, 0, 1);
        this._arkandSelectFX.SetActive(true);
      }
      if ((UnityEngine.Object) this._belzabueSelectFX != (UnityEngine.Object) null)
        UnityEngine.Object.DestroyImmediate((UnityEngine.Object) this._belzabueSelectFX);
      if (WigCharacterSelectAlliance.IslimitBelzabueAlliance)
        return;
      this._belzabueSelectFX = FXUIHelper.GetFxUI(
        "FX/Prefabs/FXUI/FX_UI_Select_Hit_02",
        this._belzabueSelectUIInfo.imgTexture.gameObject.transform,
        this._allianceFXAnchor, 0, 1);
      this._belzabueSelectFX.SetActive(true);
    }

    [Serializable]
    private class AllianceSelectUIInfo
    {
      public UITexture imgTexture;
      public UITexture markTexture;
      public GameObject recommendObject;
      public GameObject rewardButton;
      public GameObject nonCreatableObject;
      public GameObject selectButton;
      /// <summary>
      /// Assigned in Awake from the select button's click registration, replacing any serialized
      /// value.
      /// </summary>
      public ButtonHandler selectButtonHandler;
    }
  }
}
