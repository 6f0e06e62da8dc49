/*
 * Fills one spell-pattern slot widget and handles taps on it. Setup always calls Clear first. A
 * locked slot then shows its unlock level, read from the SpellPatternEXP table. An open slot shows
 * the name, grade icon, stat text and slot effect of its stone. When isChange is set and the stone
 * is not pinned (IsLock false), the fill waits on a timer staggered by stone index; _Setup then
 * plays an "_Open" effect, and after that effect's duration _ShowFX attaches the "_Slot" effect.
 * OnClick opens an info box whose first button asks to pin or unpin the stone, then passes the
 * slot handle to the touch callback.
 */
using UnityEngine;
using PParam3;
using PParamData = PParam3.PParamData_One;
using Shared;
using PO.Logic;

namespace PO.UI
{
    //[v]=================================[/v]
    // 마법문양과 관련된 슬롯
    //[^]=================================[^]

    class WigSpellPatternSlot : MonoBehaviour
    {
        [SerializeField]
        UISprite _iconBack = null;      // 문양 슬롯
        /// <summary>
        /// Shown for pinned stones (IsLock true). This is separate from _lockTexture, which marks
        /// slots that are still locked by level.
        /// </summary>
        [SerializeField]
        UISprite _iconBackLocked = null;
        [SerializeField]
        UITexture _iconTexture = null; // 문양 아이콘
        [SerializeField]
        UITexture _gradeTexture = null; // 문양 그레이드
        [SerializeField]
        UISprite _lockTexture = null; // 문양 레벨로 인한 슬롯 잠김.
        [SerializeField]
        UILabel _nameLabel = null;     // 문양 이름
        [SerializeField]
        UISprite _nameBack = null;
        [SerializeField]
        UILabel _descLabel = null;     // 문양 이펙트 설명

        

        /// <summary>
        /// Folder prefix for effect prefabs. The pattern's FX name is appended, then "_Open" for
        /// the change effect or "_Slot" for the effect that stays on the icon.
        /// </summary>
        const string FXPath = "FX/Prefabs/FXUI/";

        const string IconPath = "Pattern/";

        // 잠금 상태 칼라
        const string LockedColor = "#FE5D5D";

        const string BaseOpenSound = "SndUI_SpellPattern_Sealing_01.ogg";
        const string HighOpenSound = "SndUI_SpellPattern_Sealing_02.ogg";

        /// <summary>
        /// The grade is appended as two digits, so grade 7 loads "Pattern/grade_pattern_07" and
        /// grade 12 loads "Pattern/grade_pattern_12".
        /// </summary>
        const string GradeIconPath = "Pattern/grade_pattern_";

        /// <summary>
        /// Effect objects parented under the icon texture. Clear destroys both and nulls them, so a
        /// reused slot does not keep an effect from an earlier setup.
        /// </summary>
        GameObject _gradeFXGO = null;
        GameObject _changeFXGO = null;

        /// <summary>
        /// Stored at the end of Setup and called by OnClick with _handle once a click passes its
        /// guards.
        /// </summary>
        protected System.Action<int> _onTouchCallback = null;
        /// <summary>
        /// Set from Setup's index argument. The slot list passes the slot's position in its full
        /// list (page start index plus offset), not the position within the page.
        /// </summary>
        protected int _handle = 0;

        /// <summary>
        /// Set only for open slots whose table row exists. OnClick shows the info box only when
        /// this is non-null, so a tap on a level-locked slot only reports the touch.
        /// </summary>
        Shared.SpellPatternStone _patternData = null;

        /// <summary>
        /// Zero-based page. The pin request sends it as _page + 1.
        /// </summary>
        int _page = 0;

        /// <summary>
        /// Blocks repeat clicks while this slot's info box is open. Either box button or Clear
        /// resets it.
        /// </summary>
        bool _MsgBoxOpened = false;

        public int Handle
        {
            get
            {
                return _handle;
            }
        }

        public void Awake()
        {
        }

        // 정보를 기입할뿐. 화면상에 보여짐은 별개의 명령어가 필요하다.
        // isOpen : 슬롯이 개방되어있는가 ?
        // EXPIndex : 잠긴 슬롯의 경우 해금될 경험치 정보가 필요하기 때문에 else문에서 사용중. isOpen == true 에서는 0 넣어주시면 됨.
        public void Setup(int page, int index, System.Action<int> onTouchCallback, 
                          Shared.SpellPatternStone patternData, bool isOpen = false, int EXPIndex = 0, bool isChange = false, int delayAdd = 0)
        {
            // Clear also wipes the stored callback, so the callback is assigned again at the end
            // of this method.
            Clear();

            _handle = index;
            _page   = page;

            // Locked slot: EXPIndex picks the SpellPatternEXP row, and that row's Level is
            // formatted into the localized unlock text shown in red in the name label.
            if (isOpen == false)
            {
                _lockTexture.gameObject.SetActive(true);


                PParamData.Data_SpellPatternEXP experience_data = PParam.Instance.GetData_SpellPatternEXP(EXPIndex);

                if (experience_data != null)
                {
                    string LockString = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                    string text = string.Format(LockString, experience_data.Level);
                    _nameLabel.text = text;
                    _nameLabel.color = Utility.hexToColor(LockedColor);
                }
                else
                {
                    Logger.error("마법문양 잠김 레벨을 갱신하려는데 Index : {0}는 테이블에 없는 값이다.", index);
                }
            }
            else
            {                
                // On this path patternData must be non-null. Its PParamID selects the static
                // pattern row, and if that row is missing the slot stays empty.
                PParamData.Data_SpellPattern pparamData = PParam.Instance.GetData_SpellPattern(patternData.PParamID);

                if (pparamData != null)
                {
                    _patternData = patternData;

                    // Newly changed, unpinned stones appear after Config.SpellPatternFXGap ×
                    // (Index − delayAdd). For example, Index 5 with delayAdd 2 waits three gaps,
                    // so the reveals come one after another and pinned stones take up no time
                    // slot.
                    if (isChange && patternData.IsLock == false)
                    {
                        WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
                        WinSpellPattern window_spell = mainUI.GetWindow<WinSpellPattern>(WinID.SpellPattern);

                        HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.SpellPatternFXGap * (patternData.Index - delayAdd), () =>
                        {
                            _Setup(pparamData, patternData);
                        });
                    }
                    else
                    {
                        // Pinned stones and ordinary refreshes are filled at once, with no open
                        // effect. Only the looping slot effect is added, and only if its prefab
                        // exists.
                        _setTextAndIcon(pparamData);

                        string slotFXFullPath = FXPath + pparamData.FX + "_Slot";

                        if (SingletonMB<ResourceManager>.Instance.IsExist(slotFXFullPath))
                        {
                            _gradeFXGO = FXUIHelper.GetFxUI(slotFXFullPath, _iconTexture.transform, _iconTexture, 0, 0);

                            if (_gradeFXGO != null)
                            {
                                _gradeFXGO.SetActive(true);
                            }
                        }

                        _iconBackLocked.gameObject.SetActive(patternData.IsLock);
                    }
                }
            }

            // Assigned after the branches. On the deferred path it is already in place before the
            // timer fires.
            _onTouchCallback = onTouchCallback;
        }

        /// <summary>
        /// Timer target for changed stones. It fills the text and icons, sets the pinned back
        /// sprite, announces high grades, then starts the open effect.
        /// </summary>
        private void _Setup(PParamData.Data_SpellPattern pparamData, Shared.SpellPatternStone patternData)
        {
            if (pparamData == null)
            {
                Logger.error("WigSpellPatternSlot._Setup의 pparamData가 null 이다!!!");
                return;
            }

            if (patternData == null)
            {
                Logger.error("WigSpellPatternSlot._Setup의 patternData가 null 이다!!!");
                return;
            }

            _setTextAndIcon(pparamData);

            if (_iconBackLocked != null)
            {
                _iconBackLocked.gameObject.SetActive(patternData.IsLock);
            }
            else
            {
                Logger.error("WigSpellPatternSlot의 _iconBackLocked가 null 이다!!!");
            }

            // An unpinned stone of grade 8 or higher sends a chat message with its pattern ID
            // through ChatManager.
            if (patternData.IsLock == false)
            {
                if (pparamData.Grade >= 8)
                {
                    if (Singleton<ChatManager>.Instance != null)
                    {
                        Singleton<ChatManager>.Instance.ChatMessageProudSpellPattern(patternData.PParamID);
                    }
                    else
                    {
                        Logger.error("ChatManager.Instance가 null 이다!!!");
                    }
                }
            }


            // The "_Open" effect is spawned without checking that the prefab exists. Once the
            // duration reported by Utility.GetFXDuration has passed, _ShowFX adds the "_Slot"
            // effect; it does not destroy the open effect.
            if (!string.IsNullOrEmpty(pparamData.FX))
            {
                string FXFullPath = FXPath + pparamData.FX + "_Open";

                _changeFXGO = FXUIHelper.GetFxUI(FXFullPath, _iconTexture.transform, _iconTexture, 0, 0);

                if (_changeFXGO != null)
                {
                    _changeFXGO.SetActive(true);

                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_changeFXGO), () =>
                    {
                        _ShowFX(pparamData, FXFullPath);
                    });
                }
            }
        }

        /// <summary>
        /// Builds the "_Slot" path from the pattern's FX name and attaches that effect to the icon
        /// only if ResourceManager reports that the prefab exists.
        /// </summary>
        private void _ShowFX(PParamData.Data_SpellPattern pparamData, string fXFullPath)
        {
            if (pparamData != null)
            {
                fXFullPath = FXPath + pparamData.FX + "_Slot";

                if (SingletonMB<ResourceManager>.Instance != null)
                {
                    if (SingletonMB<ResourceManager>.Instance.IsExist(fXFullPath))
                    {
                        if (_iconTexture != null)
                        {
                            _gradeFXGO = FXUIHelper.GetFxUI(fXFullPath, _iconTexture.transform, _iconTexture, 0, 0);
                        }
                        else
                        {
                            Logger.error("WigSpellPatternSlot의 _iconTexture가 null 이다!!!");
                        }
                    }
                }
                else
                {
                    Logger.error("ResourceManager.Instance가 null 이다!!!");
                }


                // If the prefab is missing, _gradeFXGO is not assigned here, and nothing is
                // activated unless an earlier effect is still held.
                if (_gradeFXGO != null)
                {
                    _gradeFXGO.SetActive(true);
                }
            }
            else
            {
                Logger.error("pparamData가 null 이다!!!");
            }
        }

        /// <summary>
        /// Used by both the immediate path and the deferred path. It sets the name and its color,
        /// the pattern and grade icons, and up to three stat lines.
        /// </summary>
        void _setTextAndIcon(PParamData.Data_SpellPattern pparamData)
        {
            _nameLabel.text = StringTable.GetString((int)PParam._Table_ID.SpellPattern, 0, pparamData.ID);
            // The color index is Grade / 2 with integer division, so grades 6 and 7 both use entry
            // 3 of Config.TxtGradeColors.
            _nameLabel.color = Utility.hexToColor(Config.TxtGradeColors[pparamData.Grade / 2]);
            _nameBack.gameObject.SetActive(true);

            Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(IconPath + pparamData.Icon);

            if (icon != null)
            {
                _iconTexture.mainTexture = icon;
            }

            Texture gradeIcon = SingletonMB<ResourceManager>.Instance.GetIcon(GradeIconPath + pparamData.Grade.ToString("00"));

            if (gradeIcon != null)
            {
                _gradeTexture.mainTexture = gradeIcon;
            }


            string statNameStr  = string.Empty;
            string statValueStr = string.Empty;
            string finalString  = "";

            // Each stat with a non-zero value adds "name value". The second and third stats are
            // prefixed with a newline, so a pattern with three stats fills three lines.
            if (pparamData.StatValue_01 != 0)
            {
                Utility.GetStatNameAndValueToString((PParamData._ID_StatInfo)pparamData.StatID_01, pparamData.StatValue_01, out statNameStr, out statValueStr);
                finalString += statNameStr + " " + statValueStr;
            }

            if (pparamData.StatValue_02 != 0)
            {
                Utility.GetStatNameAndValueToString((PParamData._ID_StatInfo)pparamData.StatID_02, pparamData.StatValue_02, out statNameStr, out statValueStr);
                finalString += "\n" + statNameStr + " " + statValueStr;
            }

            if (pparamData.StatValue_03 != 0)
            {
                Utility.GetStatNameAndValueToString((PParamData._ID_StatInfo)pparamData.StatID_03, pparamData.StatValue_03, out statNameStr, out statValueStr);
                finalString += "\n" + statNameStr + " " + statValueStr;
            }
            
            _descLabel.text = finalString;
            _descLabel.color = Color.white;
        }

        /// <summary>
        /// Resets everything Setup can fill and destroys spawned effects immediately. It also drops
        /// the stone, handle, callback and open-box flag. The slot list calls this before it hides
        /// each slot.
        /// </summary>
        public void Clear()
        {
            _nameLabel.text = "";
            _nameBack.gameObject.SetActive(false);
            _descLabel.text = "";

            _iconTexture.mainTexture = null;

            _gradeTexture.mainTexture = null;

            _iconBackLocked.gameObject.SetActive(false);
            _lockTexture.gameObject.SetActive(false);

            if (_gradeFXGO != null)
            {
                DestroyImmediate(_gradeFXGO);
                _gradeFXGO = null;
            }

            if (_changeFXGO != null)
            {
                DestroyImmediate(_changeFXGO);
                _changeFXGO = null;
            }

            _patternData = null;

            _handle = 0;

            _onTouchCallback = null;

            _MsgBoxOpened = false;
        }


        /// <summary>
        /// Ignored while this slot's info box is open or while the spell-pattern window reports its
        /// buttons as disabled.
        /// </summary>
        void OnClick()
        {
            if (_MsgBoxOpened)
                return;

            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            WinSpellPattern window_spell = mainUI.GetWindow<WinSpellPattern>(WinID.SpellPattern);

            if (window_spell.IsButtonDisable())
            {
                return;
            }

            if (_patternData != null)
            {
                MessageBoxSpellPatternInfo msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxSpellPatternInfo>
                                              (eMessageBox.SpellPatternInfo);
                msgBox.Init(_patternData);

                _MsgBoxOpened = true;

                string buttonStr = "";

                // The first button toggles the pin: its label is the unpin text when the stone is
                // pinned and the pin text when it is not.
                if (_patternData.IsLock == true)
                {
                    //지정
                    buttonStr = StringTable.GetString(PParamData._ID_TextTable.T_SPELLPATTERN_UNFIXED);
                }
                else
                {
                    //지정
                    buttonStr = StringTable.GetString(PParamData._ID_TextTable.T_SPELLPATTERN_FIXED);
                }

                // Captured by the lambda so that the first button acts only once per box.
                bool isClicked = false;

                msgBox.setButtonInfo(MessageBox.ButtonType._1, buttonStr, () =>
                {
                    if (isClicked)
                        return;

                    // 현재슬롯이 고정 상태가 아니고 기존에 고정된 슬롯이 슬롯의 최대 개수인 경우
                    if (_patternData.IsLock == false && window_spell.CheckMAXPin())
                    {
                        //단일 슬롯이 고정되어 있어 슬롯을 고정시킬 수 없습니다. 
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(746499);
                    }
                    else
                    {
                        // Sends the one-based page, the stone's Index and the inverted pin state,
                        // with no completion callback.
                        SpellPattern.ReqLockSpellPatternData((byte)(_page + 1), _patternData.Index, !_patternData.IsLock,
                                                             null);

                        msgBox.ClaerFX();

                        // If IsLock still reads true here and the pattern's grade is at least 7,
                        // an extra OK notice is shown on top.
                        if (_patternData.IsLock)
                        {
                            PParamData.Data_SpellPattern pattern = PParam.Instance.GetData_SpellPattern(_patternData.PParamID);

                            if (pattern != null && pattern.Grade >= 7)
                            {
                                MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>
                                                                    (eMessageBox.OK);

                                msg.setTitleAndDesc(StringTable.GetString(PParamData._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData._ID_TextTable.WINDOW_SPELLPATTERN_USE_NOTICE_UNFIXED));
                                msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData._ID_TextTable.T_COMMON_CONFIRM),
                                                  null);
                            }
                        }
                    }
                    isClicked = true;

                    _MsgBoxOpened = false;

                });

                // The second button only clears the box effect and allows clicks on this slot
                // again.
                msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
                {
                    msgBox.ClaerFX();
                    _MsgBoxOpened = false;
                });

                // When the stone is unpinned and the window reports the pin limit reached, the pin
                // button starts out disabled. The same check inside the handler pushes a system
                // message instead.
                if (_patternData.IsLock == false && window_spell.CheckMAXPin())
                {
                    msgBox.setButtonEnabledWithColor(MessageBox.ButtonType._1, false);
                }

            }

            
            // Runs for every click that passes the guards, including clicks on locked slots where
            // no info box appears.
            if (_onTouchCallback != null)
            {
                _onTouchCallback(_handle);
            }
        }
    }
}
