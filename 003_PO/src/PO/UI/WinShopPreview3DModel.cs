/*
 * Shop preview window for one item of four kinds: costume, wing, ride or fairy. The caller opens
 * it with one Init method. That method turns on the right 3D viewer (hero, ride or fairy), hides
 * the other viewers, sets _callback_close to shut that viewer when the window closes, and binds
 * the OK button to Close. Every mode fills the same list of stat rows (name, value, compare arrow)
 * and hides the rows it does not use; only the ride mode also fills the equip rows, and only the
 * fairy mode fills the skill icons. Arrows compare the previewed values with what the account has
 * equipped now, or show up when there is nothing to compare. The open and close hooks unlock
 * clicks and show or remove the back shield.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WinShopPreview3DModel : WindowBase
    {
        /// <summary>
        /// Records which Init last set up the window; each Init method assigns it first.
        /// </summary>
        private enum Mode
        {
            Costume,
            Wing,
            Ride,
            Fairy
        }
        /// <summary>
        /// One stat row: the stat name, its value, and a sprite used as an up, down or equal arrow.
        /// It is serializable so rows can be listed in the inspector.
        /// </summary>
        [System.Serializable]
        private class StatUIInfo
        {
            public UILabel title;
            public UILabel value;
            public UISprite compare;
        }

        private Mode currentMode;

        private const int MaxOptionInfoCount = 4;

        [SerializeField]
        private WigInvenHeroViewer _heroPreViewer;

        [SerializeField]
        private WigRideUIViewer _rideViewer;

        [SerializeField]
        private WigFairyUIViewer _fairyViewer;

        [SerializeField]
        private UILabel _title;

        [SerializeField]
        private UILabel _labelPreviewName;

        /// <summary>
        /// Passed as the scale for all four hero classes, so the preview model is drawn at its
        /// natural size.
        /// </summary>
        Vector3     HERO_NORMAL_SCALE = new Vector3(1.0f,1.0f,1.0f);

        [SerializeField]
        private GameObject _gradeParentObject;

        [SerializeField]
        private List<GameObject> _gradeObejcts;

        //출몰 능력치

        [SerializeField]
        private GameObject _possessionStatParentObject;

        [SerializeField]
        private UILabel _possessionStatTitle;

        /// <summary>
        /// Shared by all four modes. Each Init shows rows from index 0 for as many stats as it has
        /// and hides the rest, so no row keeps stale values from an earlier mode.
        /// </summary>
        [SerializeField]
        private List<StatUIInfo> _possessionStatUIInfos;

        //착용 능력치

        [SerializeField]
        private GameObject _equipStatParentObject;

        /// <summary>
        /// Only InitRide shows these rows; the other modes hide the whole parent object.
        /// </summary>
        [SerializeField]
        private List<StatUIInfo> _equipStatUIInfos;

        //스킬

        [SerializeField]
        private GameObject _skillParentObject;

        /// <summary>
        /// InitFairy fills the first two icons with the fairy's skills and hides the others.
        /// </summary>
        [SerializeField]
        private List<UITexture> _skillIcons;

        /// <summary>
        /// Camera field of view, position and rotation for each hero class. Costume and wing
        /// previews pass all four sets, and the hero viewer receives the class-specific values for
        /// whichever hero it shows.
        /// </summary>
        [SerializeField]
        private float _heroRTT_FOV_Warrior;
        [SerializeField]
        private Vector3 _heroRTT_Position_Warrior;
        [SerializeField]
        private Vector3 _heroRTT_Rotation_Warrior;
        [SerializeField]
        private float _heroRTT_FOV_Assassin;
        [SerializeField]
        private Vector3 _heroRTT_Position_Assassin;
        [SerializeField]
        private Vector3 _heroRTT_Rotation_Assassin;
        [SerializeField]
        private float _heroRTT_FOV_Mage;
        [SerializeField]
        private Vector3 _heroRTT_Position_Mage;
        [SerializeField]
        private Vector3 _heroRTT_Rotation_Mage;
        [SerializeField]
        private float _heroRTT_FOV_Gunslinger;
        [SerializeField]
        private Vector3 _heroRTT_Position_Gunslinger;
        [SerializeField]
        private Vector3 _heroRTT_Rotation_Gunslinger;
        [SerializeField]
        private Vector3 _rideRTT_Position;
        [SerializeField]
        private Vector3 _rideRTT_Rotation;
        [SerializeField]
        private Vector3 _rideRTT_Scale;
        [SerializeField]
        private Vector3 _fairyRTT_Position;
        [SerializeField]
        private Vector3 _fairyRTT_Rotation;
        [SerializeField]
        private Vector3 _fairyRTT_Scale;

        [SerializeField]
        private GameObject _objBtnOK;

        /// <summary>
        /// Kept after the first registration, so later costume or wing Init calls on this window do
        /// not add a second escape listener.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;

        public WinShopPreview3DModel()
            : base(WinID.ShopPreview3DModel, PO.UpdateType.None)
        {
        }

        protected override void OnOpenWindowDone()
        {
            SetClickLock(false);

            // Runs after the window has finished opening, so the resource manager cleanup happens
            // once the preview is on screen.
            SingletonMB<ResourceManager>.Instance.Cleanup();

            Manager.Instance.OnShieldHelperAppear(this);
        }


        protected override void OnCloseWindowDone()
        {
            SetClickLock(false);

            base.gameObject.SetActive(false);

            // A reserved window opens only when the close came from a back action. The reservation
            // and the IsBackClose flag are reset in either case, so the next close cannot reuse
            // them.
            if (_openReserveWhenClose != WinID.NONE)
            {
                if (IsBackClose)
                {
                    m_wndManager.GetWindow(_openReserveWhenClose).Open();
                }

                _openReserveWhenClose = WinID.NONE;
                IsBackClose = false;
            }

            ResetDepthInChildrenPanel(true);

            Manager.Instance.OnShieldHelperDisappear(this);
        }


        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            // The shield depth is one below this window's panel, so the shield draws behind the
            // window and the window stays on top.
            var panel = GetComponent<UIPanel>();

            return new UIBackShield.DisplayInfo
            {
                Depth = panel.depth - 1,
                AlphaZero = false
            };
        }
        /// <summary>
        /// The owner hero of the costume decides which class model and camera settings the viewer
        /// uses. The built hero data has no equipped items and borrows the current hero's shape
        /// data, so the preview looks like the player's face and body.
        /// </summary>
        public void InitCostume(PParam3.PParamData_One._ID_CostumeInfo costumeInfoID)
        {
            currentMode = Mode.Costume;
            _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_PREVIEW_COSTUME);

            _heroPreViewer.gameObject.SetActive(true);
            _heroPreViewer.OnOpenWindowDone();
            // The close callback resets special idling and clears the touch callback before
            // closing the viewer, so a touch cannot start a costume animation after the window is
            // gone.
            _callback_close = (_) =>
            {
                _heroPreViewer.ResetHeroSpecialIdling();
                _heroPreViewer.OnTouchHeroCallback = null;
                _heroPreViewer.OnCloseWindowDone();
            };

            var costumeInfo = PParam.Instance.GetData_CostumeInfo((int)costumeInfoID);
            var ownerInfo = PParam.Instance.GetData_Hero(costumeInfo.OwnerHero);

            var simpleData = new Shared.HeroSimpleData2();
            {
                simpleData.PParamID = ownerInfo.ID;
                simpleData.EquippedItemList = new List<Shared.ItemData>();
                simpleData.HeroName = "CostumeHero";
                simpleData.HeroShapeData = Account.Instance.CurrentHeroData.HeroShapeData;
                simpleData.HeroVisibleData = new Shared.HeroVisibleData();
                simpleData.HeroVisibleData.ShowSecondClassDress = 0;
            }

            var equipCostumeInfo = new EquipElementInfo(costumeInfo);

            // The final argument shows or hides the helmet to match the current unit's setting.
            _heroPreViewer.Init(
                  _heroRTT_FOV_Warrior, _heroRTT_Position_Warrior, _heroRTT_Rotation_Warrior, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Assassin, _heroRTT_Position_Assassin, _heroRTT_Rotation_Assassin, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Mage, _heroRTT_Position_Mage, _heroRTT_Rotation_Mage, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Gunslinger, _heroRTT_Position_Gunslinger, _heroRTT_Rotation_Gunslinger, HERO_NORMAL_SCALE
                , simpleData, new List<EquipElementInfo> { equipCostumeInfo }, PO.Logic.Items.IsHelmetViewing(Account.Instance.CurrentUnitIdx)
                );
            // The animation waits for the hero to load, because EquipCostume and the animation
            // need the model to exist.
            _heroPreViewer.SetHeroLoadCompleteCallback(() =>
            {
                _PlayCostumeAnimation(costumeInfoID);
            });
            PO.Logic.Costume.EquipCostume((int)costumeInfoID, Account.Instance.CurrentHeroData.EquippedItemList, _heroPreViewer.GetHero(), true, 0, true);
            // Each touch on the hero replays the costume animation from the start.
            _heroPreViewer.OnTouchHeroCallback = () =>
            {
                _PlayCostumeAnimation(costumeInfoID);
            };

            if (_escapeInfo == null)
                _escapeInfo = World.Instance.EscapeManager.AddListner(this, 0);

            // The name label uses the costume's ID as the format parameter for the costume-name
            // text.
            _labelPreviewName.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COSTUME_STAT_NAME_PARAM, costumeInfo.ID);

            _fairyViewer.gameObject.SetActive(false);
            _rideViewer.gameObject.SetActive(false);

            // Each Init binds this again, and every binding only closes the window.
            ButtonHandler.Click(_objBtnOK, e =>
            {
                Close();
            });

            //나타나는 능력치 SetActive(false)
            _gradeParentObject.SetActive(false);
            _equipStatParentObject.SetActive(false);
            _skillParentObject.SetActive(false);

            //출몰 능력치 SetActive(true)
            _possessionStatParentObject.SetActive(true);
            _possessionStatTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_POSSESSSION_STAT); ;

            // The stats come from level 0 of the costume's stat group, that is, what owning it
            // grants at first. Every shown row gets the up arrow, because this mode makes no
            // comparison.
            var statInfoList = Account.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(costumeInfo.StatGroupID).GetLevelData(0).CostumeEffectDatas;
            // Rows past the end of the stat list are hidden. For example, with 2 stats and 4 rows,
            // rows 2 and 3 are hidden.
            for (int i = 0; i < _possessionStatUIInfos.Count; ++i)
            {
                if (i >= statInfoList.Count)
                {
                    _possessionStatUIInfos[i].title.gameObject.SetActive(false);
                    _possessionStatUIInfos[i].value.gameObject.SetActive(false);
                    _possessionStatUIInfos[i].compare.gameObject.SetActive(false);
                }
                else
                {
                    _possessionStatUIInfos[i].title.gameObject.SetActive(true);
                    _possessionStatUIInfos[i].value.gameObject.SetActive(true);
                    _possessionStatUIInfos[i].compare.gameObject.SetActive(true);
                    var statInfo = statInfoList[i];
                    //타이틀과 값 텍스트 설정
                    string statName, statValue;
                    Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)statInfo.statPParamID, statInfo.statValue, out statName, out statValue);
                    _possessionStatUIInfos[i].title.text = statName;
                    _possessionStatUIInfos[i].value.text = statValue;
                    //비교 텍스트 설정
                    _possessionStatUIInfos[i].compare.flip = UIBasicSprite.Flip.Nothing;
                    _possessionStatUIInfos[i].compare.spriteName = "icon_up";
                    _possessionStatUIInfos[i].compare.color = Color.white;
                }
            }
        }

        /// <summary>
        /// When the animation ends the hero goes back from special idling to its normal idle.
        /// </summary>
        void _PlayCostumeAnimation(PParam3.PParamData_One._ID_CostumeInfo costumeInfoID)
        {
            PO.Logic.Costume.PlayCostumeAnimation(_heroPreViewer.GetHero(), (int)costumeInfoID, () =>
            {
                _heroPreViewer.ResetHeroSpecialIdling();
            });
        }

        public void InitWing(PParam3.PParamData_One._ID_WingInfo wingID)
        {
            currentMode = Mode.Wing;

            _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_PREVIEW_WING);

            _heroPreViewer.gameObject.SetActive(true);
            _heroPreViewer.OnOpenWindowDone();
            _callback_close = (_) =>
            {
                _heroPreViewer.OnCloseWindowDone();
            };

            // Passes no load-complete callback, because the wing is attached as soon as the hero
            // reference is valid.
            _heroPreViewer.Init(
                  _heroRTT_FOV_Warrior, _heroRTT_Position_Warrior, _heroRTT_Rotation_Warrior, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Assassin, _heroRTT_Position_Assassin, _heroRTT_Rotation_Assassin, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Mage, _heroRTT_Position_Mage, _heroRTT_Rotation_Mage, HERO_NORMAL_SCALE
                , _heroRTT_FOV_Gunslinger, _heroRTT_Position_Gunslinger, _heroRTT_Rotation_Gunslinger, HERO_NORMAL_SCALE
                , (System.Action)null);
            var heroRef = _heroPreViewer.GetHero();
            // With no valid hero the method returns here. Labels, the OK binding and the stats
            // then keep whatever an earlier Init set.
            if (!Ref.check(heroRef))
            {
                return;
            }

            var wingObject = heroRef.get().GetWingObject();
            // If the viewer's hero already wears this wing, the wing object is kept. The labels
            // and stats are still set up below.
            if (!(wingObject != null &&
                 wingObject.GetWingID() == wingID))
            {
                // The current wing is removed first so the hero wears only the previewed one.
                Logic.Wing.UnequipWingObject(heroRef);

                Logic.Wing.EquipWingObject(heroRef, wingID, (PParam3.PParamData_One._ID_WingInfo)0, "RTT_Hero");
            }

            if (_escapeInfo == null)
                _escapeInfo = World.Instance.EscapeManager.AddListner(this, 0);


            // 이름
            var wingInfo = PParam.Instance.GetData_WingInfo((int)wingID);
            var txtName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WING_NAME_PARAM, wingInfo.ID);
            // The name is wrapped in an NGUI color tag chosen by grade, where grade 1 uses index
            // 0. For example, Grade 3 uses TxtGradeColors[2]. Grade must be at least 1.
            _labelPreviewName.text = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[wingInfo.Grade - 1], txtName);

            // 비활성화
            _fairyViewer.gameObject.SetActive(false);
            _rideViewer.gameObject.SetActive(false);

            // 버튼이벤트
            ButtonHandler.Click(_objBtnOK, e =>
            {
                Close();
            });

            //나타나는 능력치 SetActive(false)
            _gradeParentObject.SetActive(false);
            _equipStatParentObject.SetActive(false);
            _skillParentObject.SetActive(false);


            //착용 능력치 SetActive(true)
            _possessionStatParentObject.SetActive(true);
            _possessionStatTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_EQUIP_STAT);

            // These are the wing's equip stats, and each one is compared with the equipped wing's
            // effect of the same stat type.
            var statInfo = Account.Instance.WingContainer.GetWingDataByPparamID(wingID);
            var statInfoList = statInfo.GetWingEquipStatInfoList();

            //착용 능력치
            int index = 0;
            // index counts the rows filled. The loop stops once every UI row is in use, and the
            // extra stats are not shown.
            for (int i = 0; i < statInfoList.Count; ++i)
            {
                if (_possessionStatUIInfos.Count <= index)
                    break;

                _possessionStatUIInfos[index].title.gameObject.SetActive(true);
                _possessionStatUIInfos[index].value.gameObject.SetActive(true);
                _possessionStatUIInfos[index].compare.gameObject.SetActive(true);

                var wingStatInfo = statInfoList[i];

                //능력치
                //타이틀과 값 텍스트 설정
                string statName, statValue;
                Utility.GetStatNameAndValueToString(wingStatInfo.StatType, wingStatInfo.Value, out statName, out statValue);
                _possessionStatUIInfos[index].title.text = statName;
                _possessionStatUIInfos[index].value.text = statValue;

                // Example: a preview value of 120 against 100 equipped gives the up arrow. 80
                // gives the flipped down arrow in the hexToColor color, 100 gives the equal icon,
                // and a stat type the equipped wing lacks gives up.
                var pre = Account.Instance.WingContainer.GetEquipWingEffect().Find(x => x.StatType == wingStatInfo.StatType);

                if (pre != null)
                {
                    if (wingStatInfo.Value > pre.Value)
                    {
                        _possessionStatUIInfos[index].compare.flip = UIBasicSprite.Flip.Nothing;
                        _possessionStatUIInfos[index].compare.spriteName = "icon_up";
                        _possessionStatUIInfos[index].compare.color = Color.white;
                    }
                    else if (wingStatInfo.Value < pre.Value)
                    {
                        _possessionStatUIInfos[index].compare.flip = UIBasicSprite.Flip.Vertically;
                        _possessionStatUIInfos[index].compare.spriteName = "icon_updown";
                        _possessionStatUIInfos[index].compare.color = Utility.hexToColor("484848");
                    }
                    else
                    {
                        _possessionStatUIInfos[index].compare.flip = UIBasicSprite.Flip.Nothing;
                        _possessionStatUIInfos[index].compare.spriteName = "icon_equal";
                        _possessionStatUIInfos[index].compare.color = Color.white;
                    }
                }
                else
                {
                    _possessionStatUIInfos[index].compare.flip = UIBasicSprite.Flip.Nothing;
                    _possessionStatUIInfos[index].compare.spriteName = "icon_up";
                    _possessionStatUIInfos[index].compare.color = Color.white;
                }
                ++index;
            }

            // Hides every row after the last one filled.
            for (; index < _possessionStatUIInfos.Count; ++index)
            {
                _possessionStatUIInfos[index].title.gameObject.SetActive(false);
                _possessionStatUIInfos[index].value.gameObject.SetActive(false);
                _possessionStatUIInfos[index].compare.gameObject.SetActive(false);
            }
        }

        public void InitRide(PParam3.PParamData_One._ID_RideInfo rideID)
        {
            currentMode = Mode.Ride;
            _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_PREVIEW_RIDE);

            _rideViewer.gameObject.SetActive(true);
            _rideViewer.OnOpenWindowDone();
            _callback_close = (_) =>
            {
                _rideViewer.OnCloseWindowDone();
            };

            var rideInfo = PParam.Instance.GetData_RideInfo((int)rideID);
            // The ride viewer loads the ride prefab by name and uses the serialized ride camera
            // transform.
            _rideViewer.Init(rideInfo.PrefabName, _rideRTT_Position, _rideRTT_Rotation, _rideRTT_Scale);

            _heroPreViewer.gameObject.SetActive(false);
            _fairyViewer.gameObject.SetActive(false);

            // The color index is RideStar minus 1, so a 1-star ride uses TxtGradeColors[0].
            _labelPreviewName.text = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[rideInfo.RideStar - 1],
                 StringTable.GetString(rideInfo.Name));

            ButtonHandler.Click(_objBtnOK, e =>
            {
                Close();
            });

            //나타나는 능력치 SetActive(false)
            _gradeParentObject.SetActive(false);
            _skillParentObject.SetActive(false);

            //착용 능력치 SetActive(true)
            _equipStatParentObject.SetActive(true);

            //출몰 능력치 SetActive(true)
            _possessionStatTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_POSSESSSION_STAT); ;

            _possessionStatParentObject.SetActive(true);

            // Builds ride info for this ID from the ride container so its stats can be computed
            // without the player owning it.
            var ride = Account.Instance.RideContainer.CreateRideInfo((int)rideID);


            //레벨 오픈 정보 리스트
            var possessionStatUpList = ride.possessionStatOpenInfos;
            //현재 소유한 스텟데이터
            var possessionStatData = ride.CalcPossessionStat(true);
            int currentUIIndex = 0;

            // Rows follow the order of the level-open list. A stat type with no entry in the
            // computed possession stats is skipped and takes no row.
            for (int i = 0; i < possessionStatUpList.Count; i++)
            {
                var currentStatInfo = possessionStatUpList[i].statType;
                if (possessionStatData.ContainsKey(currentStatInfo))
                {
                    _possessionStatUIInfos[currentUIIndex].title.gameObject.SetActive(true);
                    _possessionStatUIInfos[currentUIIndex].value.gameObject.SetActive(true);
                    _possessionStatUIInfos[currentUIIndex].compare.gameObject.SetActive(true);

                    //능력치
                    //타이틀과 값 텍스트 설정
                    string statName, statValue;
                    Utility.GetStatNameAndValueToString(currentStatInfo,
                        possessionStatData[currentStatInfo], out statName, out statValue);
                    _possessionStatUIInfos[currentUIIndex].title.text = statName;
                    _possessionStatUIInfos[currentUIIndex].value.text = statValue;

                    //비교 텍스트 설정
                    _possessionStatUIInfos[currentUIIndex].compare.flip = UIBasicSprite.Flip.Nothing;
                    _possessionStatUIInfos[currentUIIndex].compare.spriteName = "icon_up";
                    _possessionStatUIInfos[currentUIIndex].compare.color = Color.white;

                    currentUIIndex++;
                }
            }
            for (; currentUIIndex < _possessionStatUIInfos.Count; ++currentUIIndex)
            {
                _possessionStatUIInfos[currentUIIndex].title.gameObject.SetActive(false);
                _possessionStatUIInfos[currentUIIndex].value.gameObject.SetActive(false);
                _possessionStatUIInfos[currentUIIndex].compare.gameObject.SetActive(false);
            }

            //착용중인 능력치 데이터
            var currentEquipStatData = Account.Instance.RideContainer.EquipStat;
            Dictionary<PParam3.PParamData_One._ID_StatInfo, int> t_equipStatData;
            t_equipStatData = ride.CalcEquipStat();

            currentUIIndex = 0;
            // One row per stat computed for the previewed ride. The arrows follow the wing rules:
            // for example, 50 against 40 equipped is up, 30 is the flipped down arrow, 40 is
            // equal, and a stat the equipped ride lacks is up.
            foreach (var currentStat in t_equipStatData)
            {
                _equipStatUIInfos[currentUIIndex].title.gameObject.SetActive(true);
                _equipStatUIInfos[currentUIIndex].value.gameObject.SetActive(true);
                _equipStatUIInfos[currentUIIndex].compare.gameObject.SetActive(true);

                //능력치
                //타이틀과 값 텍스트 설정
                string statName, statValue;
                Utility.GetStatNameAndValueToString(currentStat.Key,
                    currentStat.Value, out statName, out statValue);
                _equipStatUIInfos[currentUIIndex].title.text = statName;
                _equipStatUIInfos[currentUIIndex].value.text = statValue;

                //착용 능력치와 비교
                if (currentEquipStatData.ContainsKey(currentStat.Key))
                {
                    int t_equipStatValue = currentEquipStatData[currentStat.Key];
                    //기존보다 크면 화살표 상승
                    if (currentStat.Value > t_equipStatValue)
                    {
                        _equipStatUIInfos[currentUIIndex].compare.flip = UIBasicSprite.Flip.Nothing;
                        _equipStatUIInfos[currentUIIndex].compare.spriteName = "icon_up";
                        _equipStatUIInfos[currentUIIndex].compare.color = Color.white;
                    }
                    //기존보다 작으면 화살표 하강
                    else if (currentStat.Value < t_equipStatValue)
                    {
                        _equipStatUIInfos[currentUIIndex].compare.flip = UIBasicSprite.Flip.Vertically;
                        _equipStatUIInfos[currentUIIndex].compare.spriteName = "icon_updown";
                        _equipStatUIInfos[currentUIIndex].compare.color = Utility.hexToColor("484848");
                    }
                    //기존보다 같으면 화살표 같음
                    else
                    {
                        _equipStatUIInfos[currentUIIndex].compare.flip = UIBasicSprite.Flip.Nothing;
                        _equipStatUIInfos[currentUIIndex].compare.spriteName = "icon_equal";
                        _equipStatUIInfos[currentUIIndex].compare.color = Color.white;
                    }
                }
                else
                {
                    _equipStatUIInfos[currentUIIndex].compare.flip = UIBasicSprite.Flip.Nothing;
                    _equipStatUIInfos[currentUIIndex].compare.spriteName = "icon_up";
                    _equipStatUIInfos[currentUIIndex].compare.color = Color.white;
                }
                currentUIIndex++;
            }

            // Hides the equip rows after the last stat shown.
            for (; currentUIIndex < _equipStatUIInfos.Count; ++currentUIIndex)
            {
                _equipStatUIInfos[currentUIIndex].title.gameObject.SetActive(false);
                _equipStatUIInfos[currentUIIndex].value.gameObject.SetActive(false);
                _equipStatUIInfos[currentUIIndex].compare.gameObject.SetActive(false);
            }
        }

        public void InitFairy(PParam3.PParamData_One._ID_Fairy fairyID)
        {
            currentMode = Mode.Fairy;

            _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_PREVIEW_FAIRY);

            _fairyViewer.gameObject.SetActive(true);
            _fairyViewer.OnOpenWindowDone();
            // The close callback shuts only the fairy viewer, matching the viewer this mode turned
            // on.
            _callback_close = window => { _fairyViewer.OnCloseWindowDone(); };

            var fairyInfo = PParam.Instance.GetData_Fairy((int)fairyID);
            // Builds fairy info from table data and this fairy's grade info, then gives it new DB
            // data at grade 1, enchant level 1, zero energy and not equipped. The name color and
            // stats therefore show the base fairy, not any owned copy.
            var tmp = new FairyInfo(fairyInfo, Account.Instance.FairyContainer.FairyGradeInfos[(int)fairyID]);

            tmp.DBData = new Shared.FairyData();
            tmp.DBData.FairyIdx = 1;
            tmp.DBData.PParamID = (int) fairyID;
            tmp.DBData.IsEquipped = false;
            tmp.DBData.energy = 0;
            tmp.DBData.EnchantLevel = 1;
            tmp.DBData.grade = 1;

            _fairyViewer.Init(tmp.ModelPrefabName, _fairyRTT_Position, _fairyRTT_Rotation, _fairyRTT_Scale);

            _heroPreViewer.gameObject.SetActive(false);
            _rideViewer.gameObject.SetActive(false);

            //UILabel 수정
            var txtName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_FAIRY_NAME_PARAM, fairyInfo.ID);
            // The grade is set to 1 just above, so the name always uses TxtGradeColors[0].
            _labelPreviewName.text = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[tmp.DBData.grade-1], txtName);

            ButtonHandler.Click(_objBtnOK, e =>
            {
                Close();
            });

            //나타나는 능력치 SetActive(false)
            _gradeParentObject.SetActive(false);

            //스킬 SetActive(true)
            _skillParentObject.SetActive(true);

            //착용 능력치 SetActive(false)
            _equipStatParentObject.SetActive(false);

            //출몰 능력치 SetActive(true)
            _possessionStatTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_POSSESSSION_STAT); ;

            _possessionStatParentObject.SetActive(true);

            // Stats are computed from the base DB data set above, and each shown row gets the up
            // arrow.
            var equipStat = tmp.CalcFairyStat();
            int currentIndex = 0;
            //FairyData데이터로 만들어진 스텟데이터
            foreach (var currentStat in equipStat)
            {
                //UI 위치오브젝트에 할당할 스텟 데이터가 없으면 처리하지 않는다.
                if (_possessionStatUIInfos.Count <= currentIndex)
                    break;

                _possessionStatUIInfos[currentIndex].title.gameObject.SetActive(true);
                _possessionStatUIInfos[currentIndex].value.gameObject.SetActive(true);
                _possessionStatUIInfos[currentIndex].compare.gameObject.SetActive(true);

                string statName = string.Empty;
                string statValue = string.Empty;
                Utility.GetStatNameAndValueToString(currentStat.Key,
                    currentStat.Value, out statName, out statValue);
                _possessionStatUIInfos[currentIndex].title.text = statName;
                _possessionStatUIInfos[currentIndex].value.text = statValue;

                _possessionStatUIInfos[currentIndex].compare.flip = UIBasicSprite.Flip.Nothing;
                _possessionStatUIInfos[currentIndex].compare.spriteName = "icon_up";
                _possessionStatUIInfos[currentIndex].compare.color = Color.white;
                currentIndex++;
            }
            // Hides the possession rows after the last fairy stat shown.
            for (; currentIndex < _possessionStatUIInfos.Count; ++currentIndex)
            {
                _possessionStatUIInfos[currentIndex].title.gameObject.SetActive(false);
                _possessionStatUIInfos[currentIndex].value.gameObject.SetActive(false);
                _possessionStatUIInfos[currentIndex].compare.gameObject.SetActive(false);
            }

            int currentSlotIndex = 0;
            // The lambda chooses its icon with the captured currentSlotIndex and increments it
            // after each call, so successive calls fill slots 0, 1 and so on. The slotIndex
            // argument does not choose the slot.
            System.Action<FairySkillInfo, int> fn_skillSet = (FairySkillInfo skillInfo, int slotIndex) =>
            {
                var skillIcon = _skillIcons[currentSlotIndex];
                skillIcon.gameObject.SetActive(true);

                var xls_skill = PParam.Instance.GetData_Skill(skillInfo.SkillID);
                skillIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(xls_skill.Icon);

                // The icon's world position and half its size are captured now and used as the
                // popup's anchor and offset when the icon is tapped.
                var iconPos = skillIcon.transform.position;
                var offset = new Vector2(skillIcon.localSize.x / 2.0f, skillIcon.localSize.y / 2.0f);
                ButtonHandler.Click(skillIcon.gameObject, (e) =>
                {
                    Logic.Fairy.ShowFairySkillInfoPopup(skillInfo, iconPos, offset);
                })
                .UseOffset = false;

                ++currentSlotIndex;
            };

            // The two skills fill slots 0 and 1, and the while loop below hides any icons left
            // over.
            fn_skillSet.Invoke(tmp.SkillInfo_00, currentSlotIndex);
            fn_skillSet.Invoke(tmp.SkillInfo_01, currentSlotIndex);

            while (currentSlotIndex < _skillIcons.Count)
            {
                _skillIcons[currentSlotIndex].gameObject.SetActive(false);
                ++currentSlotIndex;
            }
        }
    }
}
