/*
 * Window for choosing a second class for the current hero. Awake matches each serialized type
 * entry to the second-class row for the hero and that entry's SubNumber, fills names and comments,
 * and wires touches; OnOpenWindowDone marks which entry is the current class. Touching an entry
 * runs Action_OnTouchSubClassType, which checks battle and cooldown state, fills a detail popup
 * with class text, replacement skills and cost, stores the selection and enables the run button.
 * The run button rechecks the cost and sends the change request; closing the window unloads
 * textures, destroys the pooled skill rows and clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Shared;
using PParam3;
using static PParam3.PParamData_One;


namespace PO.UI
{
    public class WinChangeHeroClass : WindowBase
    {
        [SerializeField]
        private GameObject _obj_PopupDetailInfo;
        [SerializeField]
        private GameObject _obj_PrefabSkillInfo;

        [SerializeField]
        private GameObject _obj_Btn_RunChange;
        [SerializeField]
        private GameObject _obj_Btn_PopupClose;
        [SerializeField]
        private GameObject _obj_Btn_PopupCloseX;
        [SerializeField]
        private UILabel _label_popup_SecondClassName;
        [SerializeField]
        private UILabel _label_popup_SecondClassDesc;
        [SerializeField]
        private UILabel _label_popup_CostAmount;
        [SerializeField]
        private UIScrollView _skillScrollView;
        [SerializeField]
        private UITable _grid_SkillInfo;
        [SerializeField]
        private UITexture _tex_Select_Illust;
        [SerializeField]
        private UITexture _tex_Cost_Item;
        [SerializeField]
        private UIHaveCurrencyDisplay _uiHaveCurrencyDisplay;
        [SerializeField]
        private List<WigChangeClassTypeInfo> _changeClassTypeInfoList;

		/// <summary>
		/// Pool of skill rows reused by index across BuildSkillInfo calls. _CloseDetailPopup only
		/// hides these rows, while OnCloseWindowDone destroys them and empties the list.
		/// </summary>
		private List<GameObject> _skillInfoObjList = new List<GameObject>();

		/// <summary>
		/// Illustration texture name, taken from the first entry whose second-class row is found in
		/// Awake. It is loaded on each open and unloaded on close.
		/// </summary>
		private string selectIllustTexName = string.Empty;

        /// <summary>
        /// 0 means no selection. Action_OnTouchSubClassType sets this value, _OnTouchChangeRun and
        /// _EnoughItemForRun read it, and OnCloseWindowDone resets it.
        /// </summary>
        private _ID_SecondClass _selectSecondClassID = (_ID_SecondClass)0;
        public _ID_SecondClass SelectedSecondClassID { get { return _selectSecondClassID; } }

        private float _skillScrollPanel_SrcPosY;
        /// <summary>
        /// Only stored and returned through SetTouchFXCoroutine and GetTouchFXCoroutine;
        /// OnCloseWindowDone sets it to null.
        /// </summary>
        private Coroutine _coroutine_TouchFX;


        public WinChangeHeroClass() : base(WinID.ClassChange)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            if (_skillScrollView != null)
            {
                _skillScrollPanel_SrcPosY = _skillScrollView.transform.localPosition.y;
            }

            int heroPParamID = Singleton<Account>.Instance.CurrentHeroData.PParamID;

            for (int i = 0; i < _changeClassTypeInfoList.Count; ++i)
            {
                // The predicate reads i during this FindData call, so it compares against the
                // current entry's SubNumber.
                PParamData_One.Data_SecondClass secondClassData = PParam.FindData(PParam.Instance.GetAllData_SecondClass(),
                    (PParamData_One.Data_SecondClass v) =>
                {
                    return v.HeroID == heroPParamID && v.SubNumber == _changeClassTypeInfoList[i].SubNumber;
                });

                // An entry with no matching row is logged and skipped, so it gets no touch action,
                // name or comment.
                if (secondClassData == null)
                {
                    Logger.error("secondClassData 를 찾지 못함: Hero:{0} subNumber:{1}", heroPParamID, _changeClassTypeInfoList[i].SubNumber);
                    continue;
                }

                _changeClassTypeInfoList[i].Action_OnTouchType = new Action<WigChangeClassTypeInfo>(Action_OnTouchSubClassType);
                // String table column 0 holds the class name and column 2 the comment.
                // Action_OnTouchSubClassType reads column 1 for the popup description.
                string classname = StringTable.GetString((int)PParam._Table_ID.SecondClass, 0, secondClassData.ID);
                _changeClassTypeInfoList[i].SetClassName(classname);

                string comment = StringTable.GetString((int)PParam._Table_ID.SecondClass, 2, secondClassData.ID);
                _changeClassTypeInfoList[i].SetClassComment(comment);

                if (string.IsNullOrEmpty(selectIllustTexName))
                {
                    selectIllustTexName = secondClassData.TexImage_Select;
                }
            }

            if (_label_popup_CostAmount != null)
            {
                _label_popup_CostAmount.text = "-";
            }

            // The cost icon comes from a fixed item ID and is loaded once here, then unloaded in
            // OnDestroy. _EnoughItemForRun, by contrast, reads the cost item ID from the selected
            // class row.
            PParamData_One.Data_Item costItemData = PParam.Instance.GetData_Item((int)_ID_Item.ECS_COIN);
            if (costItemData != null)
            {
                Texture tex = SingletonMB<ResourceManager>.Instance.GetIcon(costItemData.IconName);
                _tex_Cost_Item.mainTexture = tex;
            }

            if (_tex_Select_Illust != null)
            {
                // A tap on the illustration is converted to a world point through the UI camera
                // and passed to ProcessTouch on every entry.
                ButtonHandler bh = ButtonHandler.Click(_tex_Select_Illust.gameObject,
                   (ButtonHandler h) =>
                   {
                       Vector3 point = Singleton<Manager>.Instance.GetUICamera().ScreenToWorldPoint(UICamera.currentTouch.pos);

                       for (int i = 0; i < _changeClassTypeInfoList.Count; ++i)
                       {
                           _changeClassTypeInfoList[i].ProcessTouch(point);
                       }
                   });
                bh.UseOffset = false;
            }

            ButtonHandler.Click(_obj_Btn_RunChange, _OnTouchChangeRun);

            ButtonHandler.Click(_obj_Btn_PopupClose, _OnTouchPopupClose);

            ButtonHandler.Click(_obj_Btn_PopupCloseX, _OnTouchPopupClose);

            // The popup starts hidden. The row list is still empty here, so only the popup itself
            // is deactivated.
            _CloseDetailPopup();
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // When this lookup returns null, every entry gets the seal, the select effect,
            // EnableSelect and the SELECT_02 text.
            PParamData_One.Data_SecondClass curSecondClassData = PParam.Instance.GetData_SecondClass(Singleton<Account>.Instance.CurrentHeroData.SecondClassID);

            for (int i = 0; i < _changeClassTypeInfoList.Count; ++i)
            {
                if (curSecondClassData == null)
                {
                    _changeClassTypeInfoList[i].SetActiveSeal();
                    _changeClassTypeInfoList[i].ActiveSelectFX();
                    _changeClassTypeInfoList[i].SetState(WigChangeClassTypeInfo.STATE.EnableSelect);

                    string classstate = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_2NDCLASS_SELECT_02);
                    _changeClassTypeInfoList[i].SetClassState(classstate);
                    _changeClassTypeInfoList[i].ActiveStateObj(true);
                    _changeClassTypeInfoList[i].ActiveCurrentIcon(false);
                }
                else if (_changeClassTypeInfoList[i].SubNumber == curSecondClassData.SubNumber)
                {
                    // The entry matching the current class shows the current icon and the
                    // SELECT_01 text, hides its state object and gets no SetState call.
                    _changeClassTypeInfoList[i].SetActiveSeal();
                    _changeClassTypeInfoList[i].ActiveSelectFX();

                    _changeClassTypeInfoList[i].ActiveStateObj(false);
                    _changeClassTypeInfoList[i].ActiveCurrentIcon(true);
                    string classstate = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_2NDCLASS_SELECT_01);
                    _changeClassTypeInfoList[i].SetClassState(classstate);
                }
                else
                {
                    // Every other entry loses the seal and select effect but stays EnableSelect
                    // with the SELECT_02 text.
                    _changeClassTypeInfoList[i].SetDeactiveSeal();
                    _changeClassTypeInfoList[i].DeactiveSelectFX();
                    _changeClassTypeInfoList[i].SetState(WigChangeClassTypeInfo.STATE.EnableSelect);
                    string classstate = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_2NDCLASS_SELECT_02);
                    _changeClassTypeInfoList[i].SetClassState(classstate);
                    _changeClassTypeInfoList[i].ActiveStateObj(true);
                    _changeClassTypeInfoList[i].ActiveCurrentIcon(false);
                }
            }

            if (_tex_Select_Illust != null && !string.IsNullOrEmpty(selectIllustTexName))
            {
                Texture selectTex = SingletonMB<ResourceManager>.Instance.GetUITexture(selectIllustTexName);
                _tex_Select_Illust.mainTexture = selectTex;
            }

            // The run button stays disabled until a touch passes the checks in
            // Action_OnTouchSubClassType.
            _obj_Btn_RunChange.GetComponent<ButtonHandler>().IsEnabled = false;
        }

        protected override void OnCloseWindowDone()
        {
            SetTouchFXCoroutine(null);

            base.OnCloseWindowDone();

            // Rows are unloaded and destroyed before _CloseDetailPopup runs, so by then the list
            // is empty and that call only hides the popup.
            for (int i = 0; i < _skillInfoObjList.Count; ++i)
            {
                Texture tex = Utility.findChildComponent<UITexture>(_skillInfoObjList[i], "TextureIcon").mainTexture;
                ResourceManager.unloadTexture(tex);
                UnityEngine.Object.Destroy(_skillInfoObjList[i]);
            }
            _skillInfoObjList.Clear();
            
            if (_tex_Select_Illust != null)
            {
                ResourceManager.unloadTexture(_tex_Select_Illust.mainTexture);
            }

            _CloseDetailPopup();

            // Resetting to 0 means the next open starts with no selection.
            _selectSecondClassID = (_ID_SecondClass)0;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            ResourceManager.unloadTexture(_tex_Cost_Item.mainTexture);
        }

        public override void OnEscapeKeyByListner()
        {
            // Escape first closes an open detail popup; only a second press reaches the base
            // handling.
            if (_obj_PopupDetailInfo.activeSelf == true)
            {
                _CloseDetailPopup();

                return;
            }

            base.OnEscapeKeyByListner();
        }

        public void SetSecondClassDescription(string name, string desc)
        {
            _label_popup_SecondClassName.text = name;
            _label_popup_SecondClassDesc.text = desc;
        }

        /// <summary>
        /// 스킬 정보 창을 새로 생성,표시. Skill PParam ID
        /// </summary>
        /// <param name="skillIDList"></param>
        public void BuildSkillInfo(List<_ID_Skill> skillIDList)
        {

            // Rows are reused by index, and new ones are instantiated under the grid only when the
            // pool has fewer rows than skills. Rows past skillIDList.Count are not touched and
            // stay as _CloseDetailPopup left them.
            for (int i = 0; i < skillIDList.Count; ++i)
            {
                GameObject obj_newSkillInfo = null;

                if (i < _skillInfoObjList.Count)
                {
                    obj_newSkillInfo = _skillInfoObjList[i];
                }
                else
                {
                    obj_newSkillInfo = UnityEngine.Object.Instantiate(_obj_PrefabSkillInfo, _grid_SkillInfo.transform);
                    _skillInfoObjList.Add(obj_newSkillInfo);
                }

                obj_newSkillInfo.SetActive(true);

                PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill((int)skillIDList[i]);

                // 스킬 아이콘 표시
                Texture texture = SingletonMB<ResourceManager>.Instance.GetIcon(skillData.Icon);
                // The icon loaded here is released later by _CloseDetailPopup or OnCloseWindowDone
                // through ResourceManager.unloadTexture.
                Utility.findChildComponent<UITexture>(obj_newSkillInfo, "TextureIcon").mainTexture = texture;

                // 스킬 이름 표시
                string skillName = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, (int)skillIDList[i]);
                Utility.findChildComponent<UILabel>(obj_newSkillInfo, "LabelName").text = skillName;

                // 스킬 설명 표시
                string skillDesc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, (int)skillIDList[i]);
                Utility.findChildComponent<UILabel>(obj_newSkillInfo, "LabelDesc").text = skillDesc;
            }
            // Repositioning after the loop lays out the reactivated and new rows together.
            _grid_SkillInfo.repositionNow = true;
            _grid_SkillInfo.Reposition();
        }

        public void SetTouchFXCoroutine(Coroutine co)
        {
            _coroutine_TouchFX = co;
        }
        public Coroutine GetTouchFXCoroutine()
        {
            return _coroutine_TouchFX;
        }

        /// <summary>
        /// Checks run in order: battle stance or a quick-slot cooldown blocks the touch with a
        /// message, and touching the hero's current class does the same. Both paths disable the run
        /// button, keep the previous selection and do not open the popup.
        /// </summary>
        private void Action_OnTouchSubClassType(WigChangeClassTypeInfo touchedTypeInfo)
        {
            if ((SingletonMB<World>.Instance.getMainHero().get().getBattleStance() ==
                    BattleStance.Battle) || SingletonMB<World>.Instance.getMainUI().WigBattleController.GetExistQuickSlotCooltime())
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)_ID_TextTable.T_WINDOW_2NDCLASS_SKILLCOOLTIME);
                _obj_Btn_RunChange.GetComponent<ButtonHandler>().IsEnabled = false;
                return;
            }

            int heroPParamID = Singleton<Account>.Instance.CurrentHeroData.PParamID;

            PParamData_One.Data_SecondClass secondClassData = PParam.FindData(PParam.Instance.GetAllData_SecondClass(),
                (PParamData_One.Data_SecondClass v) =>
            {
                return v.HeroID == heroPParamID && v.SubNumber == touchedTypeInfo.SubNumber;
            });

            if (secondClassData.ID == Singleton<Account>.Instance.CurrentHeroData.SecondClassID)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)_ID_TextTable.T_WINDOW_2NDCLASS_NOTCHAGNGE);
                _obj_Btn_RunChange.GetComponent<ButtonHandler>().IsEnabled = false;
                return;
            }

            string name = StringTable.GetString((int)PParam._Table_ID.SecondClass, 0, secondClassData.ID);
            string desc = StringTable.GetString((int)PParam._Table_ID.SecondClass, 1, secondClassData.ID);

            SetSecondClassDescription(name, desc);

            // The replacement-skill rows for this class give the skill IDs shown in the popup, in
            // the order FindDataList returns them.
            List<PParamData_One.Data_RelaceSkill> replaceSkillPParamList =
                PParam.FindDataList(PParam.Instance.GetAllData_RelaceSkill(),
                    (PParamData_One.Data_RelaceSkill v) =>
                {
                    return v.SecondClass == secondClassData.ID;
                });

            List<_ID_Skill> skillList = new List<_ID_Skill>();
            for (int i = 0; i < replaceSkillPParamList.Count; ++i)
            {
                skillList.Add((_ID_Skill)replaceSkillPParamList[i].RelaceID);
            }

            if (touchedTypeInfo.SubNumber == 1)
            {
                BuildSkillInfo(skillList);
            }
            else
            {
                BuildSkillInfo(skillList);
            }

            // The selection is stored before _EnoughItemForRun runs, because that method reads
            // _selectSecondClassID to find the cost.
            _selectSecondClassID = (_ID_SecondClass)secondClassData.ID;

            if (_label_popup_CostAmount != null)
            {
                var ci = CultureInfo.CreateSpecificCulture(Utility.GetCultureInfoCode());

                bool enoughItem = _EnoughItemForRun();

                // The cost turns red when the held count is below the cost, for example 300 held
                // against a cost of 500.
                _label_popup_CostAmount.color = enoughItem ? Color.white : Color.red;

                // N0 groups thousands with no decimals in the client culture, so 12000 shows as
                // 12,000 under a comma-grouping culture.
                _label_popup_CostAmount.text = secondClassData.CostItemAmount.ToString("N0", ci);

                // The run button is enabled only inside this label check.
                _obj_Btn_RunChange.GetComponent<ButtonHandler>().IsEnabled = true;
            }

            _OpenDetailPopup();
        }

        private void _OpenDetailPopup()
        {
            if (_obj_PopupDetailInfo != null)
            {
                _obj_PopupDetailInfo.SetActive(true);

                if (_skillScrollView != null)
                {
                    // The skill list scroll is reset each time the popup opens.
                    _skillScrollView.ResetPosition();
                }
            }
        }
        private void _CloseDetailPopup()
        {
            if (_obj_PopupDetailInfo != null)
            {
                // Each row's icon is unloaded and the row hidden but kept in the pool.
                // BuildSkillInfo sets a new icon when it reuses the row.
                for (int i = 0; i < _skillInfoObjList.Count; ++i)
                {
                    Texture tex = Utility.findChildComponent<UITexture>(_skillInfoObjList[i], "TextureIcon").mainTexture;
                    ResourceManager.unloadTexture(tex);

                    _skillInfoObjList[i].SetActive(false);
                }
                _obj_PopupDetailInfo.SetActive(false);
            }
        }

        private void _OnTouchChangeRun(ButtonHandler handler)
        {
            // The cost is checked again at tap time. On success the request is sent and the button
            // disabled until a later touch in Action_OnTouchSubClassType enables it; otherwise a
            // message is shown.
            if (_EnoughItemForRun())
            {
                Logic.ChangeClass.Request_ChangeSecondClass((int)_selectSecondClassID);

                _obj_Btn_RunChange.GetComponent<ButtonHandler>().IsEnabled = false;
            }
            else
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)_ID_TextTable.T_WINDOW_2NDCLASS_LIMIT_REQCOST);
            }
        }

        private void _OnTouchPopupClose(ButtonHandler handler)
        {
            _CloseDetailPopup();
        }

        private bool _EnoughItemForRun()
        {
            PParamData_One.Data_SecondClass secondClassData = PParam.Instance.GetData_SecondClass((int)_selectSecondClassID);

            var itemPParamID = secondClassData.CostItemID;
            int costItemAmount = secondClassData.CostItemAmount;

            var itemContainer = Singleton<Account>.Instance.ItemContainer;
            int currentItemCount = itemContainer.GetItemTotalCount(itemPParamID);

            // Holding exactly the cost passes: a cost of 500 with 500 held returns true.
            return (costItemAmount) <= currentItemCount;
        }
    }
}
