/*
 * Shows a 3D hero model in a bag window by pointing a UITexture at an RTTController's render
 * texture, and lets the window zoom, pan, rotate, tap and re-equip that model. Opening the window
 * creates the controller and closing it finishes the controller and removes the hero, so
 * _rttController is set only between those two events. Each Init overload either builds hero data
 * from the player's own account or takes another player's data. It stores per-class camera and
 * transform values, then creates or reuses the hero and equips costumes and items. When the model
 * finishes loading, the class-specific values are applied and the optional load callback runs.
 */
using System.Collections.Generic;
using PParam3;
using PParamDTO;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigInvenHeroViewer : Widget
    {
        #region Members
        /// <summary>
        /// When set, a tap on the hero invokes this instead of playing a special idle animation,
        /// and _heroSpecialIdling stays true until ResetHeroSpecialIdling is called.
        /// </summary>
        public System.Action OnTouchHeroCallback;

        /// <summary>
        /// The displayed hero, or HeroRef.Null when none exists. It is reused across Init calls
        /// unless newCreatehero is true, and it is removed in _Finish.
        /// </summary>
        HeroRef _invenHero = HeroRef.Null;
        /// <summary>
        /// Shows the render-texture image. It is kept disabled until _Init assigns the controller's
        /// texture or a model finishes loading.
        /// </summary>
        UITexture _heroRTT_Texture;
        /// <summary>
        /// Index into Config.SpecialIdleAniNames for the next tap; it wraps back to 0 after the
        /// last name.
        /// </summary>
        int _specialIdleNumber = 0;
        /// <summary>
        /// Blocks further taps while a special idle animation or the external tap callback is in
        /// progress.
        /// </summary>
        bool _heroSpecialIdling = false;
        /// <summary>
        /// Run by _InvenHeroModelLoadComplete after the class-specific camera values have been
        /// applied.
        /// </summary>
        System.Action _heroLoadCompleteCallBack;

        /// <summary>
        /// Exists only between _Init and _Finish. The zoom and pan methods dereference it without a
        /// check.
        /// </summary>
        RTTController _rttController = null;

        // 워리어
        float _fov_Warrior;
        Vector3 _position_Warrior;
        Vector3 _rotation_Warrior;
        Vector3 _scale_Warrior;
        
        // 어쌔신
        float _fov_Assassin;
        Vector3 _position_Assassin;
        Vector3 _rotation_Assassin;
        Vector3 _scale_Assassin;

        // 마법사
        float _fov_Mage;
        Vector3 _position_Mage;
        Vector3 _rotation_Mage;
        Vector3 _scale_Mage;

        // 건슬링어
        float _fov_Gunslinger;
        Vector3 _position_Gunslinger;
        Vector3 _rotation_Gunslinger;
        Vector3 _scale_Gunslinger;
        #endregion

        #region Override
        public WigInvenHeroViewer() : base(PO.UpdateType.None) { }

        protected override void Awake()
        {
            // The texture stays disabled here because it has nothing to show until _Init assigns
            // the controller's target texture.
            _heroRTT_Texture = Utility.findChildComponent<UITexture>(gameObject, "CharacterSkin", true);
            _heroRTT_Texture.enabled = false;
        }

        /// <summary>
        /// If a model finishes loading before this runs, _InvenHeroModelLoadComplete skips the
        /// camera setup because _rttController is still null.
        /// </summary>
        public override void OnOpenWindowDone()
        {
            _Init();
        }

        /// <summary>
        /// Tears down the controller and the hero. A later open needs a fresh Init because
        /// _invenHero is reset to Null.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            _Finish();
        }
        #endregion

        #region Methods
        /// <summary>
        /// 가방에서 사용할 히어로 초기화
        /// </summary>
        /// <param name="modelLoadComplete">히어로 초기화에 걸리는 시간 만큼 대기를 주어, 연출의 타이밍이 어긋나지 않기 위한 로딩콜백</param>
        /// <param name="newCreatehero"> true경우, 기존 만들어진 히어로를 삭제하고 새롭게 로딩 </param>
        public void Init(System.Action modelLoadComplete = null, bool newCreatehero = false)
        {
            // Uses the bag's Config values for every class with a scale of 1 on each axis, then
            // runs the full overload for the account's own hero.
            Init(Config.BagHeroFov_Warrior, Config.BagHeroPos_Warrior, Config.BagHeroRot_Warrior, new Vector3(1, 1, 1),
                Config.BagHeroFov_Assassin, Config.BagHeroPos_Assassin, Config.BagHeroRot_Assassin, new Vector3(1, 1, 1),
                Config.BagHeroFov_Mage, Config.BagHeroPos_Mage, Config.BagHeroRot_Mage, new Vector3(1, 1, 1), 
                Config.BagHeroFov_Gunslinger, Config.BagHeroPos_Gunslinger, Config.BagHeroRot_Gunslinger, new Vector3(1, 1, 1),
                modelLoadComplete, newCreatehero);
        }

        /// <summary>
        /// 가방에서 사용할 히어로 초기화
        /// </summary>
        /// <param name="modelLoadComplete">히어로 초기화에 걸리는 시간 만큼 대기를 주어, 연출의 타이밍이 어긋나지 않기 위한 로딩콜백</param>
        /// <param name="newCreatehero"> true경우, 기존 만들어진 히어로를 삭제하고 새롭게 로딩 </param>
        public void Init(float fov_Warrior, Vector3 position_Warrior, Vector3 rotation_Warrior, Vector3 scale_Warrior,
            float fov_Assassin, Vector3 position_Assassin, Vector3 rotation_Assassin, Vector3 scale_Assassin,
            float fov_Mage, Vector3 position_Mage, Vector3 rotation_Mage, Vector3 scale_Mage,
            float fov_Gunslinger, Vector3 position_Gunslinger, Vector3 rotation_Gunslinger, Vector3 scale_Gunslinger,
            System.Action modelLoadComplete = null, bool newCreatehero = false)
        {
            // These values are read in _InvenHeroModelLoadComplete, which can run synchronously
            // inside _InitHeroModel when a hero already exists, so they must be stored before that
            // call.
            _fov_Warrior = fov_Warrior;
            _position_Warrior = position_Warrior;
            _rotation_Warrior = rotation_Warrior;
            _scale_Warrior = scale_Warrior;

            _fov_Assassin = fov_Assassin;
            _position_Assassin = position_Assassin;
            _rotation_Assassin = rotation_Assassin;
            _scale_Assassin = scale_Assassin;

            _fov_Mage = fov_Mage;
            _position_Mage = position_Mage;
            _rotation_Mage = rotation_Mage;
            _scale_Mage = scale_Mage;

            _fov_Gunslinger = fov_Gunslinger;
            _position_Gunslinger = position_Gunslinger;
            _rotation_Gunslinger = rotation_Gunslinger;
            _scale_Gunslinger = scale_Gunslinger;

            // Builds a display copy of the account's current hero with its shape, equipped items
            // and equipped costumes.
            var simpleData = new HeroSimpleData2
            {
                PParamID = Account.Instance.CurrentHeroData.PParamID,
                HeroShapeData = Account.Instance.CurrentHeroData.HeroShapeData,
                EquippedItemList = Account.Instance.CurrentHeroData.EquippedItemList,
                HeroName = "RTTHero",
                EquippedCostumeList = Account.Instance.CostumeContainer.GetEquippedCostumeData(),
                SecondClassID = Account.Instance.CurrentHeroData.SecondClassID
            };

            // Second-class dress is shown only when the hero has a second class and the option is
            // on. For example, SecondClassID 0 gives 0 whatever the option, while SecondClassID 3
            // with option value 1 gives 1.
            var is_second_class_costume = 0 < Account.Instance.CurrentHeroData.SecondClassID;
            var second_class_costume_option_on = Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_SecondClassDressView) == 1;

            simpleData.HeroVisibleData = new HeroVisibleData();
            simpleData.HeroVisibleData.ShowSecondClassDress = is_second_class_costume && second_class_costume_option_on ? (byte)1 : (byte)0;

            // 히어로 로드 후 연출 타이밍을 맞추기 위한 로딩 콜백
            _heroLoadCompleteCallBack = modelLoadComplete;

            // Helmet visibility follows the current unit's setting and is passed to model
            // creation.
            bool isVisible = PO.Logic.Items.IsHelmetViewing(Account.Instance.CurrentUnitIdx);

            // With newCreatehero the existing hero is removed and the reference cleared, so
            // _InitHeroModel takes its creation path instead of reusing the old model.
            if (newCreatehero && Ref.check(_invenHero))
            {
                Singleton<UnitManager>.Instance.disappear(_invenHero.get().getHandle());
                _invenHero = HeroRef.Null;
            }

            // The model step must come first, since _AlreadyEquipedItemEquip reads _invenHero.
            _InitHeroModel(simpleData, "RTT_Hero", "RTTHero", isVisible);
            var equipItemList = Account.Instance.ItemContainer.GetEquipItemList();
            _AlreadyEquipedItemEquip(simpleData.EquippedCostumeList, equipItemList);
        }

        /// <summary>
        /// 상대방 정보를 보여주기 위한, Init
        /// </summary>
        public void Init(HeroSimpleData2 heroSimpleData, bool showHelmet)
        {
            // Same as the next overload but with an empty element list.
            Init(Config.BagHeroFov_Warrior, Config.BagHeroPos_Warrior, Config.BagHeroRot_Warrior, new Vector3(1, 1, 1),
                Config.BagHeroFov_Assassin, Config.BagHeroPos_Assassin, Config.BagHeroRot_Assassin, new Vector3(1, 1, 1),
                Config.BagHeroFov_Mage, Config.BagHeroPos_Mage, Config.BagHeroRot_Mage, new Vector3(1, 1, 1),
                Config.BagHeroFov_Gunslinger, Config.BagHeroPos_Gunslinger, Config.BagHeroRot_Gunslinger, new Vector3(1, 1, 1),
                heroSimpleData, new List<EquipElementInfo>(), showHelmet);
        }

        /// <summary>
        /// 상대방 정보를 보여주기 위한, Init
        /// </summary>
        public void Init(HeroSimpleData2 heroSimpleData, List<EquipElementInfo> elementInfoList, bool showHelmet)
        {
            // Uses the bag's Config camera values with a scale of 1 for all four classes.
            Init(Config.BagHeroFov_Warrior, Config.BagHeroPos_Warrior, Config.BagHeroRot_Warrior, new Vector3(1, 1, 1),
                Config.BagHeroFov_Assassin, Config.BagHeroPos_Assassin, Config.BagHeroRot_Assassin, new Vector3(1, 1, 1),
                Config.BagHeroFov_Mage, Config.BagHeroPos_Mage, Config.BagHeroRot_Mage, new Vector3(1, 1, 1),
                Config.BagHeroFov_Gunslinger, Config.BagHeroPos_Gunslinger, Config.BagHeroRot_Gunslinger, new Vector3(1, 1, 1),
                heroSimpleData, elementInfoList, showHelmet);
        }

        /// <summary>
        /// 상대방 정보를 보여주기 위한, Init
        /// </summary>
        public void Init(float fov_Warrior, Vector3 position_Warrior, Vector3 rotation_Warrior, Vector3 scale_Warrior,
            float fov_Assassin, Vector3 position_Assassin, Vector3 rotation_Assassin, Vector3 scale_Assassin,
            float fov_Mage, Vector3 position_Mage, Vector3 rotation_Mage, Vector3 scale_Mage,
            float fov_Gunslinger, Vector3 position_Gunslinger, Vector3 rotation_Gunslinger, Vector3 scale_Gunslinger,            
            HeroSimpleData2 heroSimpleData, List<EquipElementInfo> elementInfoList, bool showHelmet)
        {
            // Unlike the own-hero overload, this path does not set the load callback. Whatever was
            // last stored in _heroLoadCompleteCallBack, for example through
            // SetHeroLoadCompleteCallback, runs when the model loads.
            _fov_Warrior = fov_Warrior;
            _position_Warrior = position_Warrior;
            _rotation_Warrior = rotation_Warrior;
            _scale_Warrior = scale_Warrior;

            _fov_Assassin = fov_Assassin;
            _position_Assassin = position_Assassin;
            _rotation_Assassin = rotation_Assassin;
            _scale_Assassin = scale_Assassin;

            _fov_Mage = fov_Mage;
            _position_Mage = position_Mage;
            _rotation_Mage = rotation_Mage;
            _scale_Mage = scale_Mage;

            _fov_Gunslinger = fov_Gunslinger;
            _position_Gunslinger = position_Gunslinger;
            _rotation_Gunslinger = rotation_Gunslinger;
            _scale_Gunslinger = scale_Gunslinger;

            // showHelmet is used both for creating the model and for re-equipping helmet items
            // after the appearance is applied.
            _InitHeroModel(heroSimpleData, "RTT_Hero", "RTTHero", showHelmet);

            // Wraps each equipped item data entry in an Item so that costume and equip handling
            // can read categories and break counts.
            var itemList = new List<Item>();
            for (int i = 0; i < heroSimpleData.EquippedItemList.Count; ++i)
            {
                Item item = new Item(heroSimpleData.EquippedItemList[i]);
                itemList.Add(item);
            }

            _AlreadyEquipedItemEquip(heroSimpleData.EquippedCostumeList, itemList);

        }

        /// <summary>
        /// 인벤 유물을 보여줄 유닛 레퍼런스
        /// </summary>
        public HeroRef GetHero()
        {
            // Can be HeroRef.Null before a model is created, after a creation failure, or after
            // close.
            return _invenHero;
        }

        /// <summary>
        /// RTT 관련 Control 기능 ㅡ Zoom / Move
        /// </summary>
        public void InvenHeroZoom(float offset)
        {
            // Forwards directly to the controller, which defines what the offset means.
            _rttController.SetRTTCameraFOV(offset);
        }

        public void InvenHeroCamMove(Vector2 vecMove, float delta)
        {
            _rttController.SetRTTCameraPosition(vecMove, delta);
        }

        public void InvenHeroRotate(float deltaAngle)
        {
            if (!Ref.check(_invenHero))
                return;

            // Applies a yaw of -deltaAngle on top of the current rotation; for example, deltaAngle
            // 15 multiplies by a -15 degree turn about Y. Multiplying on the right turns the hero
            // about its own up axis.
            Quaternion rotation = _invenHero.get().getRotation();
            Quaternion rotate = Quaternion.Euler(new Vector3(0, -deltaAngle, 0));
            Quaternion final = rotation * rotate;
            _invenHero.get().setLocalRotation(final);
        }

        /// <summary>
        /// Hero 특별 Idle 모션
        /// </summary>
        public void InvenHeroIdleTouch()
        {
            // Taps are ignored when no hero exists or while a previous special idle is still
            // running.
            if (!Ref.check(_invenHero))
                return;

            if (_heroSpecialIdling)
                return;

            // An external tap handler replaces the built-in animation. Nothing on this path clears
            // the flag, so the handler's side must call ResetHeroSpecialIdling.
            if (OnTouchHeroCallback != null)
            {
                _heroSpecialIdling = true;
                OnTouchHeroCallback.Invoke();
                return;
            }
            
            // Picks names in round-robin order: with three names, taps play 0, 1, 2, then 0 again.
            // The index advances only when the animation exists on the model.
            string aniName = Config.SpecialIdleAniNames[_specialIdleNumber];
            if (_invenHero.get().isExistAni(aniName))
            {
                _heroSpecialIdling = true;
                // The completion callback clears the idling flag, and nextAni queues the looping
                // N_IDLE to follow the special animation.
                _invenHero.get().playAni(aniName, false, 1, false, false, () => {
                    _heroSpecialIdling = false;
                });
                _invenHero.get().nextAni("N_IDLE", true);

                _specialIdleNumber++;
                if (Config.SpecialIdleAniNames.Count <= _specialIdleNumber) // 목록의 끝에 도달 한 경우
                    _specialIdleNumber = 0; // 목록의 처음으로
            }
        }

        public void ResetHeroSpecialIdling()
        {
            _heroSpecialIdling = false;
        }

        public Vector2 GetRTTCenterPos()
        {
            // Projects the texture's world position through the UI camera to get its screen
            // position.
            return Singleton<Manager>.Instance.GetUICamera().WorldToScreenPoint(_heroRTT_Texture.transform.position);
        }

        public void EquipItem(Item item)
        {
            // Builds the display info from the item, copying its break limit count and the
            // displayed hero's current helmet-view setting.
            EquipElementInfo equipInfo = new EquipElementInfo(item.Data);
            equipInfo.BreakCount = item.BreakLimitCount;
            equipInfo.ViewHeadItem = PO.Logic.Items.IsHelmetViewing(_invenHero.get().UnitIdx);

            ItemHelper.equipItem(_invenHero, equipInfo, true, () => 
            {
                _invenHero.get().ApplyDNADNADescription(false);  // head tail 재적용
            });

            // For a hidden helmet the appearance is also reapplied right away, not only in the
            // completion callback.
            if (equipInfo.equipType == DisplayEquipType.Head && !equipInfo.ViewHeadItem)
                _invenHero.get().ApplyDNADNADescription(false);  // 장착되지 않은 경우 바로 적용
        }

        public void ReleaseItem(Item item)
        {
            var equipType = ItemHelper.GetDisplayEquipType(item.Data);
            // A head slot is never swapped for a default item. Instead, the appearance is
            // reapplied with true and the method returns.
            if (equipType == DisplayEquipType.Head)
            {
                var isVisible = true;
                _invenHero.get().ApplyDNADNADescription(isVisible);

                return; // 기본모자 탈착불가
            }

            // Other slots get the default element that the account's current hero ID defines for
            // that slot type.
            var defaultEquipInfo = ItemHelper.GetDefaultEquipmentElementInfo(Account.Instance.CurrentHeroID, equipType);  // 슬롯의 기본 장착 아이템으로 변경
            ItemHelper.equipItem(_invenHero, defaultEquipInfo, true, ()=>{});
        }

        public void SetHeroLoadCompleteCallback(System.Action callback)
        {
            // The other-player Init overloads leave this field unchanged, so this is how they get
            // a load callback.
            _heroLoadCompleteCallBack = callback;
        }
        #endregion

        #region RTT Controll
        void _Init()
        {
            // Takes the RTTController from the loaded controller prefab and initializes it before
            // its target texture is read.
            var obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_RTTController") as GameObject;
            _rttController = obj.GetComponent<RTTController>();
            _rttController.Init();

            _heroRTT_Texture.enabled = true;
            _heroRTT_Texture.mainTexture = _rttController.GetTargetTexture();
        }

        void _Finish()
        {
            // The controller is finished and cleared first, so any later load completion skips the
            // camera setup.
            _rttController.Finish();
            _rttController = null;
            _heroRTT_Texture.enabled = false;
            
            // The hero is removed by its UnitIdx and the reference is reset, so the next Init
            // creates a new model.
            if (Ref.check(_invenHero))
            {
                Singleton<UnitManager>.Instance.disappear(_invenHero.get().UnitIdx);
                _invenHero = HeroRef.Null;
            }

            // Resource cleanup runs last, after the controller and hero are released.
            SingletonMB<ResourceManager>.Instance.Cleanup();
        }
        #endregion

        #region InvenHero
        /// <summary>
        /// Costumes are equipped first, and each one records whether it covers the weapon or armor
        /// slot. A flag that becomes true stays true for the rest of the loop; for example,
        /// costumes [weapon, other] leave isEquipCostumeWeapon true. Covered items are then left
        /// out of the final equip list.
        /// </summary>
        void _AlreadyEquipedItemEquip(List<CostumeData> equippedCostumeList, List<Item> equipItemList)
        {
            // 장착되어있는 코스튬이 있을 경우, 코스튬 장착 먼저 진행
            bool isEquipCostumeWeapon = false;
            bool isEquipCostumeArmor = false;

            if (equippedCostumeList != null)
            {
                for (int index = 0; index < equippedCostumeList.Count; ++index)
                {
                    var type = PParam.Instance.GetData_CostumeInfo(equippedCostumeList[index].PParamID).Type;
                    if (isEquipCostumeWeapon == false)
                        isEquipCostumeWeapon = (type == (int)PParamData_One._ID_Costume_Type.RenewalWpn);
                    if (isEquipCostumeArmor == false)
                        isEquipCostumeArmor = (type == (int)PParamData_One._ID_Costume_Type.RenewalCst);

                    // A fresh ItemData copy of every item is built for each costume, so no two
                    // costume calls share a list.
                    var itemDataList = new List<ItemData>();
                    for (int i = 0; i < equipItemList.Count; ++i)  // List<Item> 활용시 복사 오류 문제 해결을 위해 각각 N개로 복사할 것
                    {
                        var item = equipItemList[i];
                        var itemData = new ItemData();
                        item.copyTo(ref itemData);
                        itemDataList.Add(itemData);
                    }

                    Logic.Costume.EquipCostume(equippedCostumeList[index].PParamID, itemDataList, _invenHero, true, equippedCostumeList[index].EnchantLevel, true);
                }
            }

            // A worn second-class costume counts as armor cover and also equips that class's bonus
            // costume at enchant level 0.
            if (Logic.Costume.IsWear_SecondClassCostume(_invenHero))
            {
                isEquipCostumeArmor = true;

                var itemDataList = new List<ItemData>();
                for (int i = 0; i < equipItemList.Count; ++i)  // List<Item> 활용시 복사 오류 문제 해결을 위해 각각 N개로 복사할 것
                {
                    var item = equipItemList[i];
                    var itemData = new ItemData();
                    item.copyTo(ref itemData);
                    itemDataList.Add(itemData);
                }

                var second_class_bonus_costume = PParam.Instance.GetData_SecondClass(_invenHero.get().SecondClassID).Bonus_Costume;
                Logic.Costume.EquipCostume(second_class_bonus_costume, itemDataList, _invenHero, true, 0, true);
            }

            var visibleItemDatas = new List<EquipElementInfo>();
            for (int index = 0; index < equipItemList.Count; ++index)
            {
                var item = equipItemList[index];
                // Weapon items are skipped when any costume set the weapon flag, and armor items
                // when a costume or the second-class costume set the armor flag.
                if (isEquipCostumeWeapon == true && item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
                    continue;
                if (isEquipCostumeArmor == true && item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
                    continue;

                // 미리 장착될 장비 정보 넣어놓기, 외형이 완료되면 장착시킬 예정
                EquipElementInfo info = new EquipElementInfo(item.Data);
                info.BreakCount = item.BreakLimitCount;
                // Each item uses the helmet-view setting of the displayed hero's UnitIdx.
                info.ViewHeadItem = PO.Logic.Items.IsHelmetViewing(_invenHero.get().UnitIdx);
                visibleItemDatas.Add(info);
            }

            // 아이템이 모두 로드 되면 장착
            ItemHelper.equipItems(_invenHero, visibleItemDatas, true);
        }

        void _InvenHeroModelLoadComplete(UnitRef loadedHero)
        {
            // When the hero is gone, this returns without enabling the texture or running the load
            // callback.
            if (_invenHero.get() == null)
            {
                WindowManager windowManager = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager();
                windowManager.IsActiveWindow(WinID.Bag);
                return;
            }

            _heroRTT_Texture.enabled = true;
            _invenHero.get().playAni("N_IDLE", true, 1, true, true);
            // The camera and transform values are applied only while the controller exists; a
            // model that loads before open or after close skips this block.
            if (_rttController != null)
            {
                _rttController.SetCharacter(loadedHero);

                // Chooses the values stored by Init from the hero's class ID. IDs outside the four
                // listed cases leave the camera and transform unchanged.
                switch ((PParamData_One._ID_Hero)loadedHero.get().PParamID)
                {
                    case PParamData_One._ID_Hero.H_Warrior:
                        _rttController.RTTCamera.fieldOfView = _fov_Warrior;
                        _rttController.UnitTransform.localPosition = _position_Warrior;
                        // Rotation is stored as Euler angles in degrees and converted to a
                        // quaternion here.
                        _rttController.UnitTransform.localRotation = Quaternion.Euler(_rotation_Warrior);
                        _rttController.UnitTransform.localScale = _scale_Warrior;
                        break;

                    case PParamData_One._ID_Hero.H_Assassin:
                        _rttController.RTTCamera.fieldOfView = _fov_Assassin;
                        _rttController.UnitTransform.localPosition = _position_Assassin;
                        _rttController.UnitTransform.localRotation = Quaternion.Euler(_rotation_Assassin);
                        _rttController.UnitTransform.localScale = _scale_Assassin;
                        break;

                    case PParamData_One._ID_Hero.H_Mage:
                        _rttController.RTTCamera.fieldOfView = _fov_Mage;
                        _rttController.UnitTransform.localPosition = _position_Mage;
                        _rttController.UnitTransform.localRotation = Quaternion.Euler(_rotation_Mage);
                        _rttController.UnitTransform.localScale = _scale_Mage;
                        break;

                    case PParamData_One._ID_Hero.H_Gunslinger:
                        _rttController.RTTCamera.fieldOfView = _fov_Gunslinger;
                        _rttController.UnitTransform.localPosition = _position_Gunslinger;
                        _rttController.UnitTransform.localRotation = Quaternion.Euler(_rotation_Gunslinger);
                        _rttController.UnitTransform.localScale = _scale_Gunslinger;
                        break;

                    default:
                        break;
                }
            }

            // 외부 연출 효과의 타이밍을 맞추기 위한 로드
            if (_heroLoadCompleteCallBack != null)
            {
                // Runs last, so callers see the model with its final camera setup.
                _heroLoadCompleteCallBack.Invoke();
            }
        }

        void _InitHeroModel(HeroSimpleData2 heroData, string layerName, string heroName, bool showHelmet)
        {
            // An existing hero is reused, and the load-complete handler runs immediately inside
            // this call. Otherwise a new hero is created with the same handler as its load
            // callback.
            if (Ref.check(_invenHero))
            {
                _InvenHeroModelLoadComplete(_invenHero.asUnit());
            }
            else
            {
                // 인벤 히어로 유닛은 항상 Visible로 생성된다.
                _invenHero = UnitCreator.createSimpleHero(heroData, true, false, showHelmet, _InvenHeroModelLoadComplete);
                if (!Ref.check(_invenHero))
                {
                    // On creation failure, the error is logged and the appearance step is skipped,
                    // leaving _invenHero null.
                    Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", heroData.HIDX, heroData.HeroName);
                    return;
                }
                // Puts the model on the given layer, keeps it animating, names its root and
                // excludes it from unit searches.
                _invenHero.get().setLayer(layerName);
                _invenHero.get().enableAlwaysAnimate();
                _invenHero.get().getRootGameObject().name = heroName;
                _invenHero.get().IsRTTHero = true;
                _invenHero.get().excludeSearching(UnitExcludeKey.RTT_Unit, true);
            }
            // 히어로 모델에 설정된 외형을 적용한 상태로 화면에 표출한다.
            _invenHero.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(heroData.HeroShapeData), () => {
                // After the shape is applied with showHelmet set, items of SubCategory 4 are
                // equipped again by their ID.
                if(showHelmet)
                {
                    for (int i = 0; i < heroData.EquippedItemList.Count; ++i)
                    {
                        if (PParam.Instance.GetData_Item(heroData.EquippedItemList[i].PParamID).SubCategory == 4)
                            ItemHelper.equipItem(_invenHero, (PParamData_One._ID_Item)heroData.EquippedItemList[i].PParamID, true);
                    }
                }
            });
        }

        /// <summary>
        /// RTT 텍스쳐를 가져온다.
        /// </summary>
        public UITexture GetRTTTexture()
        {
            return _heroRTT_Texture;
        }

        #endregion
    }
}
