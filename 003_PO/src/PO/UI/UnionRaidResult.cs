/*
 * Shows the outcome of a union raid round. SetResultInfo turns the attack and defense flags, or
 * the clear flag when there is no result data, into a ResultType. From that it fills the headline
 * image and text, the alliance portraits and the reward list. Start registers the window as an
 * escape-key listener and hooks the animation step callbacks: the End step pauses the animation,
 * Update resumes it three seconds later, and the IdleEnd step closes the window. Separately,
 * Update closes the window after seven seconds in total. _DestroyResult restores the world UI,
 * labels, camera and escape listener.
 */
using System.Collections.Generic;
using UnityEngine;

using PParam3;
using PO.Logic;
using Shared;

namespace PO.UI
{
    public class UnionRaidResult : MonoBehaviour, IEscapeKeyListener
    {
        /// <summary>
        /// The first four values come from the attack and defense flags of a result. WIN and JOIN
        /// are used only when SetResultInfo gets no result data, and only those two gather rewards
        /// in _SetReward.
        /// </summary>
        private enum ResultType
        {
            PERFECT = 0,
            ATK_SUCCESS,
            DEF_SUCCESS,
            FAIL,
            WIN,
            JOIN
        }

        /// <summary>
        /// Prefab name used to destroy this window on the TOP layer in _DestroyResult.
        /// </summary>
        public const string Prefab_Name = "UIPrefab_UnionRaid_Result";

        #region Inspecotr Variables

        [SerializeField]
        private UIGrid _grid_HeadIcon = null;
        [SerializeField]
        private GameObject[] _obj_HeadInfo = null;
        [SerializeField]
        private UISprite[] _sprite_PortraitBG = null;
        [SerializeField]
        private UITexture[] _tex_Portrait = null;

        [SerializeField]
        private UISprite _sprite_ResultImageText = null;
        [SerializeField]
        private UILabel _label_ResultText = null;

        [SerializeField]
        private UILabel _label_NoRewardText = null;
        [SerializeField]
        private UIPanel _panel_ScrollView = null;
        [SerializeField]
        private UIReuseGrid _gridRewardSlot = null;

        [SerializeField]
        private DungeonResult_AnimationController _animationController = null;
        [SerializeField]
        private Animation _animation = null;

        #endregion Inspecotr Variables

        /// <summary>
        /// Handle returned by the escape manager in Start; it is released in _DestroyResult so the
        /// key stops coming here.
        /// </summary>
        private EscapeListenerInfo _escapeInfo = null;

        /// <summary>
        /// Set by the End step callback. While it is true, Update adds frame time to
        /// _pauseElapsedTime until the 3-second resume.
        /// </summary>
        private bool _aniPause = false;
        /// <summary>
        /// Grows only while paused and is not reset anywhere in this class.
        /// </summary>
        private float _pauseElapsedTime = 0.0f;

        /// <summary>
        /// Counts every frame, paused ones included. At 7 seconds the window closes whatever state
        /// the animation is in.
        /// </summary>
        private float _totalResultTime = 0.0f;
        /// <summary>
        /// Cleared after the 7-second close so that Update stops calling _DestroyResult on later
        /// frames.
        /// </summary>
        private bool _updateActive = true;
        // Use this for initialization
        void Start()
        {
            // Panel depths are recalculated first. The window then joins the escape listeners so
            // that OnTouchEscapeKey receives the key.
            Manager.RecalculatePanelDepth(gameObject);
            _escapeInfo = World.Instance.EscapeManager.AddListner(this, 0);
            _InitAniData();
        }

        /// <summary>
        /// With no Animation component this method returns early. That skips the step callbacks and
        /// the resolution adjustment, so only the 7-second timer in Update closes the window.
        /// </summary>
        private void _InitAniData()
        {
            if (_animation == null) return;

            // Rewinds the named clip to its start before the controller takes it over.
            _animation.Rewind("FieldRaidUnionResult");

            _animationController.InitAniData(_animation);

            _animationController.AddAniStepEndCallback((int)DungeonResult_AnimationController.AniStep.Start, () =>
            {
            });

            // At the End step the animation holds on the result screen; Update resumes it after
            // three seconds.
            _animationController.AddAniStepEndCallback((int)DungeonResult_AnimationController.AniStep.End, () =>
            {
                _animationController.Pause();
                _aniPause = true;
            });

            // When the idle part finishes the window closes itself. This and the 7-second timer
            // both end in _DestroyResult.
            _animationController.AddAniStepEndCallback((int)DungeonResult_AnimationController.AniStep.IdleEnd, () =>
            {
                _DestroyResult();
            });

            UIResolutionSupport.SetResolutionModify(this.gameObject);
        }

        // Update is called once per frame
        void Update()
        {
            if (_updateActive == false) return;

            // Example: if End fires at 2.5 s, Update resumes the animation at about 5.5 s. The
            // window still closes at 7 s even if IdleEnd has not been reached.
            if (_aniPause == true)
            {
                _pauseElapsedTime += Time.deltaTime;

                if (_pauseElapsedTime >= 3f)
                {
                    if (_animationController != null)
                        _animationController.Resume();

                    _aniPause = false;
                }
            }

            _totalResultTime += Time.deltaTime;

            if (_totalResultTime >= 7f)
            {
                _DestroyResult();
                _updateActive = false;
            }
        }

        /// <summary>
        /// Undoes what the result screen hid. It removes this UI by Prefab_Name, shows the main
        /// world UI, unit labels, quest marks and enemy top markers again, and returns the camera
        /// to its last mode for the current hero.
        /// </summary>
        private void _DestroyResult()
        {
            Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<UnionRaidResult>(Manager.Layer.TOP, Prefab_Name);
            Manager.Instance.GetUIBase<WorldMainUI>().Show();

            Manager.Instance.UnitLabelManager.ShowAll();
            Manager.Instance.QuestMarkManager.ShowAll();
            World.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation(true);

            CameraAnchor.Instance.changeMode(Account.Instance.CurrentHeroID, CameraAnchor.Instance.getLastCameraMode());
            HeroController.Instance.enable(false);

            // Null until Start has registered the listener.
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Shows one or two portrait slots for the result. All slots are hidden first so that slots
        /// from an earlier call don't stay visible. Arkand maps to its own portrait and any other
        /// alliance to the belzabub portrait.
        /// </summary>
        private void _SetHeadInfo(ResultType resultType, AllianceType atkAlliance, AllianceType defAlliance)
        {
            for (int i = 0; i < _obj_HeadInfo.Length; ++i)
                _obj_HeadInfo[i].gameObject.SetActive(false);

            string arkandIcon = "Face/Portrait_arkend";
            string belzabubIcon = "Face/Portrait_belzabub";

            string atkIcon = atkAlliance == AllianceType.Arkand ? arkandIcon : belzabubIcon;
            string defIcon = defAlliance == AllianceType.Arkand ? arkandIcon : belzabubIcon;

            // PERFECT and FAIL use both slots, so the arrays need at least two entries; the other
            // types use only slot 0.
            if (resultType == ResultType.PERFECT)
            {
                _obj_HeadInfo[0].gameObject.SetActive(true);
                _obj_HeadInfo[1].gameObject.SetActive(true);

                _sprite_PortraitBG[0].spriteName = "UnionRaid_Attack";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(atkIcon);

                _sprite_PortraitBG[1].spriteName = "UnionRaid_Defense";
                _tex_Portrait[1].mainTexture = ResourceManager.Instance.GetIcon(defIcon);
            }
            else if (resultType == ResultType.ATK_SUCCESS)
            {
                _obj_HeadInfo[0].gameObject.SetActive(true);

                _sprite_PortraitBG[0].spriteName = "UnionRaid_Attack";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(atkIcon);
            }
            else if (resultType == ResultType.DEF_SUCCESS)
            {
                _obj_HeadInfo[0].gameObject.SetActive(true);

                _sprite_PortraitBG[0].spriteName = "UnionRaid_Defense";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(defIcon);
            }
            else if (resultType == ResultType.FAIL)
            {
                _obj_HeadInfo[0].gameObject.SetActive(true);
                _obj_HeadInfo[1].gameObject.SetActive(true);

                // FAIL puts the defending alliance's portrait over the attack background and the
                // attacking alliance's portrait over the defense background, the reverse of
                // PERFECT.
                _sprite_PortraitBG[0].spriteName = "UnionRaid_Attack";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(defIcon);

                _sprite_PortraitBG[1].spriteName = "UnionRaid_Defense";
                _tex_Portrait[1].mainTexture = ResourceManager.Instance.GetIcon(atkIcon);
            }
            else if (resultType == ResultType.WIN)
            {
                _obj_HeadInfo[0].gameObject.SetActive(true);

                _sprite_PortraitBG[0].spriteName = "UnionRaid_Attack";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(atkIcon);
            }
            else
            {
                // JOIN, the remaining case, shows the attacking alliance's portrait on the defense
                // background.
                _obj_HeadInfo[0].gameObject.SetActive(true);

                _sprite_PortraitBG[0].spriteName = "UnionRaid_Defense";
                _tex_Portrait[0].mainTexture = ResourceManager.Instance.GetIcon(atkIcon);
            }

            // Re-lays out the grid after the set of active slots has changed.
            _grid_HeadIcon.Reposition();
        }

        /// <summary>
        /// Finds the reward item through three tables. The boss event row gives a field raid reward
        /// row. Its kill or join group id selects a reward group row, whose RewardParam is the item
        /// id. A missing boss event or reward row returns before either the scroll view or the
        /// no-reward label is toggled.
        /// </summary>
        private void _SetReward(int bossEventID, ResultType resultType)
        {
            //중복 리워드 때문에 테이블 두개로 쪼개서 테이블참조.
            PParamData_One.Data_BossEventInfo dataBossEventInfo = PParam.Instance.GetData_BossEventInfo(bossEventID);

            if (dataBossEventInfo == null) return;

            PParamData_One.Data_FieldRaidReward dataFieldRaidReward = PParam.Instance.GetData_FieldRaidReward(dataBossEventInfo.Reward);

            if (dataFieldRaidReward == null) return;

            List<PParamData_One._ID_Item> rewardParamList = new List<PParamData_One._ID_Item>();

            // Only WIN uses the kill group and only JOIN uses the join group. Every other result
            // leaves the list empty and ends at the no-reward label. If no reward group row has a
            // matching Group, nothing is added.
            if (resultType == ResultType.WIN)
            {
                int rewardGroupID = dataFieldRaidReward.Reward_Kill;

                PParamData_One.Data_RewardGroupInfo dataRewardGroupInfo = PParam.FindData<int, PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardGroupID);

                if (dataRewardGroupInfo != null)
                {
                    rewardParamList.Add((PParamData_One._ID_Item)dataRewardGroupInfo.RewardParam);
                }
            }
            else if (resultType == ResultType.JOIN)
            {
                int rewardGroupID = dataFieldRaidReward.Reward_Join;

                PParamData_One.Data_RewardGroupInfo dataRewardGroupInfo = PParam.FindData<int, PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardGroupID);

                if (dataRewardGroupInfo != null)
                {
                    rewardParamList.Add((PParamData_One._ID_Item)dataRewardGroupInfo.RewardParam);
                }
            }

            // Each branch above adds at most one entry, so the list holds at most one item here.
            if (0 < rewardParamList.Count)
            {
                _panel_ScrollView.gameObject.SetActive(true);
                _label_NoRewardText.gameObject.SetActive(false);

                //치우는데 초기화 되므로 InitData
                _gridRewardSlot.RemoveCellAll();
                _gridRewardSlot.InitData(null);
                _gridRewardSlot.ClearItem(false);

                // Items with no table entry are skipped, but Index still takes the list position.
                for (int i = 0; i < rewardParamList.Count; ++i)
                {
                    PParamData_One.Data_Item dataItem = PParam.Instance.GetData_Item((int)rewardParamList[i]);

                    if (dataItem != null)
                    {
                        var item = new ItemCellData();
                        item.Index = i;
                        item.isEmpty = false;
                        item.selected = false;
                        item.refItemIdx = 0;
                        item.pParamID = rewardParamList[i];

                        _gridRewardSlot.AddItem(item, false);
                    }
                }

                // Each cell gets a refresh callback. _rewardSlot is declared inside the loop, so
                // each callback captures its own slot together with resultType.
                for (int i = 0; i < _gridRewardSlot.CellListData.Length; ++i)
                {
                    var _rewardSlot = ((UIReuseScrollViewCell)_gridRewardSlot.CellListData[i]) as ItemSlot;

                    _rewardSlot.SetCallbackWhenUpdateData((itemSlot, cellData) =>
                    {
                        ItemCellData data = cellData as ItemCellData;
                        PParamData_One._ID_TextTable costPrefix = PParamData_One._ID_TextTable.T_COMMON_NONE;

                        // Picks the caption text id from the result type; FAIL and the remaining
                        // JOIN case share the join caption.
                        if (resultType == UnionRaidResult.ResultType.ATK_SUCCESS)
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_FIELDRAID_UNION_REWARD_ATK;
                        }
                        else if (resultType == UnionRaidResult.ResultType.DEF_SUCCESS)
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_FIELDRAID_UNION_REWARD_DEF;
                        }
                        else if (resultType == UnionRaidResult.ResultType.PERFECT)
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_FIELDRAID_UNION_REWARD_PERFECT;
                        }
                        else if (resultType == UnionRaidResult.ResultType.FAIL)
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_WINDOW_RVR_REWARD_JOIN;
                        }
                        else if (resultType == UnionRaidResult.ResultType.WIN)
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_WINDOW_RVR_REWARD_WIN;
                        }
                        else
                        {
                            costPrefix = PParamData_One._ID_TextTable.T_WINDOW_RVR_REWARD_JOIN;
                        }

                        PParamData_One.Data_Item costData = PParam.Instance.GetData_Item((int)data.pParamID);
                        Items.SetReward(_rewardSlot, PParamData_One.CostType.CT_Item, (int)data.pParamID, 0, false);

                        //점멸 텍스트
                        string textNameLabel = StringTable.GetString(costPrefix);

                        // An empty or missing string hides the name label rather than showing a
                        // blank one.
                        if (!string.IsNullOrEmpty(textNameLabel))
                        {
                            _rewardSlot.SetNameLabel(textNameLabel, Color.white);
                            _rewardSlot.SetNameLabelPositionAtFieldRaidEntry();
                            _rewardSlot.SetActiveNameLabel(true);
                        }
                        else
                        {
                            _rewardSlot.SetActiveNameLabel(false);
                        }
                    });
                }
            }
            else
            {
                // A result with no reward hides the list and shows the no-reward text.
                _panel_ScrollView.gameObject.SetActive(false);
                _label_NoRewardText.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Maps the round's outcome to a result type, a headline sprite and a text, then fills the
        /// portraits and rewards. With result data the two flags give four cases; with null result
        /// data, isClear chooses WIN or JOIN.
        /// </summary>
        public void SetResultInfo(UnionRaidBossResult resultData, AllianceType atkAlliance, AllianceType defAlliance, int bossEventID, bool isClear = false)
        {
            ResultType resultType = ResultType.PERFECT;
            string viewImage = string.Empty;
            string viewText = string.Empty;

            // All four flag combinations are handled, so the PERFECT default and the empty strings
            // are replaced on every path.
            if (resultData != null)
            {
                if (resultData.bAttack == true && resultData.bDefense == true) //모두 승리
                {
                    resultType = ResultType.PERFECT;
                    viewImage = "PerFect_Victory_txt";
                    viewText = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_RESULT_PERFECT);
                }
                else if (resultData.bAttack == true && resultData.bDefense == false)
                {
                    // Example: bAttack true and bDefense false with an Arkand attacker gives
                    // ATK_SUCCESS, the success sprite, and the buff-time-up text formatted with
                    // the Arkand name.
                    resultType = ResultType.ATK_SUCCESS;
                    viewImage = "Sucess_txt";

                    PParamData_One._ID_TextTable allianceName = atkAlliance == AllianceType.Arkand ?
                        PParamData_One._ID_TextTable.T_FIELDRAID_ARKAND : PParamData_One._ID_TextTable.T_FIELDRAID_BELZABUB;

                    viewText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_BUFF_TIMEUP), StringTable.GetString(allianceName));
                }
                else if (resultData.bAttack == false && resultData.bDefense == true)
                {
                    // Defense success names the defending alliance, not the attacking one.
                    resultType = ResultType.DEF_SUCCESS;
                    viewImage = "Sucess_txt";

                    PParamData_One._ID_TextTable allianceName = defAlliance == AllianceType.Arkand ?
                        PParamData_One._ID_TextTable.T_FIELDRAID_ARKAND : PParamData_One._ID_TextTable.T_FIELDRAID_BELZABUB;

                    viewText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_BUFF_DISPEL), StringTable.GetString(allianceName));
                }
                else if (resultData.bAttack == false && resultData.bDefense == false)  //모두 패배
                {
                    resultType = ResultType.FAIL;
                    viewImage = "Defeat_txt";
                    viewText = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_RESULT_FAIL);
                }
            }
            else // 시간 종료
            {
                if (isClear)
                {
                    // WIN reuses the success sprite and buff-time-up text of ATK_SUCCESS, naming
                    // the attacking alliance.
                    resultType = ResultType.WIN;
                    viewImage = "Sucess_txt";

                    PParamData_One._ID_TextTable allianceName = atkAlliance == AllianceType.Arkand ?
                        PParamData_One._ID_TextTable.T_FIELDRAID_ARKAND : PParamData_One._ID_TextTable.T_FIELDRAID_BELZABUB;

                    viewText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_BUFF_TIMEUP), StringTable.GetString(allianceName));
                }
                else
                {
                    // JOIN uses the defeat sprite with the join text, again naming the attacking
                    // alliance.
                    resultType = ResultType.JOIN;
                    viewImage = "Defeat_txt";

                    PParamData_One._ID_TextTable allianceName = atkAlliance == AllianceType.Arkand ?
                        PParamData_One._ID_TextTable.T_FIELDRAID_ARKAND : PParamData_One._ID_TextTable.T_FIELDRAID_BELZABUB;

                    viewText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_FIELDBOSS_UNIONRAID_JOIN), StringTable.GetString(allianceName));
                }
            }

            Utility.GetResourceLocalizationString((int)PParamData_One.ResourceLocalizationType.Image);
            _sprite_ResultImageText.spriteName = viewImage;

            _label_ResultText.text = viewText;

            // Portraits and rewards come last because both depend on the resolved resultType.
            _SetHeadInfo(resultType, atkAlliance, defAlliance);
            _SetReward(bossEventID, resultType);
        }

        /// <summary>
        /// Escape jumps the animation to its End step rather than closing the window at once.
        /// Closing still happens through the IdleEnd callback or Update's 7-second timer.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            _animationController.SkipAni((int)DungeonResult_AnimationController.AniStep.End);
        }
    }
}
