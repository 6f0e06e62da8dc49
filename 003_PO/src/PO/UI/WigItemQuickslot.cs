/*
 * Item quick-slot bar: a fixed array of slot buttons filled from the current hero's quick-slot
 * item ids, showing icon, stack count, cooldown and auto-use effect, plus a folding slide panel.
 * Per-slot auto-use flags, auto-use ratios and the slide state are kept in PlayerPrefs under keys
 * prefixed with the hero's HIDX and loaded in Awake. RefreshAll stores a new id list on the
 * account, redraws every slot and restarts cooldowns, and OnEnable does the same once the world UI
 * is ready. SetDisableOutLawFieldItemButton finds items not allowed in the current mode and
 * dismounts them one after another through chained callbacks.
 */
using System;
using System.Collections.Generic;
using static PParam;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    /// <summary>
    /// Per-slot auto-use settings, loaded from and saved to PlayerPrefs by WigItemQuickslot.
    /// </summary>
    public class SavedItemQuickslotInfo
    {
        public bool IsAuto = false;
        public int AutoRatio;
    }
    public class WigItemQuickslot : Widget
    {
        [SerializeField] private ItemQuickslotButton[] slotButtonList;
        [SerializeField] private GameObject slideContainer;
        [SerializeField] private GameObject btnSlide;
        [SerializeField] private UISprite spriteArrow;
        /// <summary>
        /// Local x positions of the slide container when open and when folded.
        /// </summary>
        private const float OPEN_SLIDE_POS = 0f;
        private const float CLOSE_SLIDE_POS = -183.9f;
        /// <summary>
        /// Default used only when no slide state has been saved for the hero.
        /// </summary>
        private bool _bSlideOpen = true;
        private Dictionary<QuickslotID, SavedItemQuickslotInfo> _savedItemQuickslotInfo = new Dictionary<QuickslotID, SavedItemQuickslotInfo>(Comparer.QuickslotIDComparer.Instance);

        public WigItemQuickslot() : base(UpdateType.None)
        {
        }
        protected override void Awake()
        {
            base.Awake();
            // Both loaders build keys from CurrentHeroData.HIDX, so the hero data must exist when
            // Awake runs.
            _InitAutoInfo();
            _InitSlideInfo();
        }
        
        protected override void Start()
		{
			base.Start();
            for (int i = 0; i < slotButtonList.Length; ++i)
            {
                ButtonHandler buttonHandler = ButtonHandler.Click(slotButtonList[i].gameObject, null);
                buttonHandler.UseSound = false;
            }

            ButtonHandler buttonHandler2 = ButtonHandler.Click(btnSlide, e =>
            {
                _OnSlide();
            });
            buttonHandler2.UseOffset = false;
		}
        
        protected override void OnEnable()
        {
            base.OnEnable();
            // Skips the refresh until the world UI is ready, since it reads the account's
            // quick-slot list.
            if(Manager.Instance.IsReadyWorldUI() == true)
            {
                RefreshAll(Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs);
            }
        }
        
        /// <summary>
		/// 포션창 접기펼치기
		/// </summary>
		private void _InitSlideInfo()
        {
            // The bool becomes 0 or 1 as the PlayerPrefs default, so a hero with no saved state
            // starts open.
            int defaultValue = Convert.ToInt32(_bSlideOpen);
            // The key is the HIDX followed by a suffix, e.g. HIDX 123 gives
            // "123_KEY_POCKET_SLIDE".
            _bSlideOpen = Convert.ToBoolean(PlayerPrefs.GetInt(Account.Instance.CurrentHeroData.HIDX + "_KEY_POCKET_SLIDE", defaultValue));
            if(_bSlideOpen == true)
            {
                // At load the container is placed directly, without a tween.
                slideContainer.transform.SetLocalPositionX(OPEN_SLIDE_POS);
                spriteArrow.flip = UIBasicSprite.Flip.Nothing;
            }
            else
            {
                slideContainer.transform.SetLocalPositionX(CLOSE_SLIDE_POS);
                spriteArrow.flip = UIBasicSprite.Flip.Vertically;
            }
        }
        
        private void _OnSlide()
        {
            _bSlideOpen = !_bSlideOpen;
            Vector3 newItemPos = slideContainer.transform.localPosition;
            if(_bSlideOpen == true)
            {
                newItemPos.x = OPEN_SLIDE_POS;
                spriteArrow.flip = UIBasicSprite.Flip.Nothing;
            }
            else
            {
                newItemPos.x = CLOSE_SLIDE_POS;
                spriteArrow.flip = UIBasicSprite.Flip.Vertically;
            }
            // A 0.18-second tween from the current position to the new x.
            TweenPosition tween = TweenPosition.Begin(slideContainer, 0.18f, newItemPos);
            tween.method = UITweener.Method.CubicIn;
            // The new state is saved at once, so the next Awake restores it.
            PlayerPrefs.SetInt(Account.Instance.CurrentHeroData.HIDX + "_KEY_POCKET_SLIDE", Convert.ToInt32(_bSlideOpen));
        }
        
        private void _SetIconAndStack(int index, int pparamID, bool isHaveItem)
        {
            // An out-of-range index logs an error and leaves every slot untouched.
            if (0 > index)
            {
                Logger.error("알수 없는 인덱스가 넘어왔다");
                return;
            }
            if (index >= slotButtonList.Length)
            {
                Logger.error("준비된 슬롯개수를 초과했다");
                return;
            }
            
            QuickslotID slotID = (QuickslotID)index;
            Texture2D iconImage = null;
            
            // Id 0 means an empty slot: no table or icon lookup is done.
            if(pparamID != 0)
            {
                PParamData_One.Data_Item itemPParamData = PParam.Instance.GetData_Item(pparamID);
                iconImage = SingletonMB<ResourceManager>.Instance.GetIcon(itemPParamData.IconName);
            }
            
            slotButtonList[index].Equip(pparamID != 0);
            // A cooldown is started only if the container has an item for this id.
            var item = Account.Instance.ItemContainer.GetItemByPParam(pparamID);
            if (null != item)
            {
                float cooltime = item.getCooltime();

                slotButtonList[index].StartCoolTime(item.GetRemainCoolTime(), cooltime);
            }

            if(pparamID != 0)
            {
                // The second argument is true when the hero does not own the item.
                slotButtonList[index].SetIcon(iconImage, !isHaveItem);
            }
            else
            {
                slotButtonList[index].SetIcon(null, false);
            }

            // _InitAutoInfo adds an entry for every array index, so this lookup cannot return null
            // for an index that passed the bounds checks.
            bool isAuto = GetAutoInfo(slotID).IsAuto;
            // The effect is requested only for a filled slot with auto-use on and the item owned.
            SetAutoEffect(slotID, ((pparamID != 0) && isAuto && isHaveItem));

            var itemByPParam = Account.Instance.ItemContainer.GetItemByPParam(pparamID);
            
            if (null != itemByPParam)
            {
                // The count is the total for that item's data ID; with no matching item, no count
                // is sent and the slot keeps whatever stack it last had.
                var count = Account.Instance.ItemContainer.GetItemTotalCount(itemByPParam.Data.ID);
                SetItemStack(slotID, count);
            }

            // The stack shows only when an icon loaded, the id is nonzero and the item is owned.
            bool isActiveItemStack = (iconImage != null && pparamID != 0) & isHaveItem;
            slotButtonList[index].SetActiveItemStack(isActiveItemStack);
        }

        public void resetAllCooltimes()
        {
            for (int i = 0; i < slotButtonList.Length; ++i)
            {
                // Zero remaining time and zero length clear the cooldown on every slot.
                slotButtonList[i].StartCoolTime(0, 0);
            }
        }

        public void SetCoolTime(QuickslotID id, float reminder_coolTime, float cooltime)
        {
            // Only ids _0 through _5 are accepted; any other id is ignored.
            if (QuickslotID._0 == id || QuickslotID._1 == id ||
                QuickslotID._2 == id || QuickslotID._3 == id ||
                QuickslotID._4 == id || QuickslotID._5 == id)
            {
                int index = (int)id;
                slotButtonList[index].StartCoolTime(reminder_coolTime, cooltime);
            }
        }

        public void SetAutoEffect(QuickslotID id, bool isActive)
        {
            // Slot _0 receives isActive, slot _1 ignores it and runs MSAutoCheck instead, and
            // other ids do nothing.
            if (QuickslotID._0 == id)
            {
                int index = (int)id;
                slotButtonList[index].SetAutoEffect(isActive);
            }
            
            if (QuickslotID._1 == id)
            {
                int index = (int)id;
                slotButtonList[index].MSAutoCheck();
            }
        }

        public void SetItemStack(QuickslotID id, int count)
        {
            if (QuickslotID._0 == id || QuickslotID._1 == id ||
                QuickslotID._2 == id || QuickslotID._3 == id ||
                QuickslotID._4 == id || QuickslotID._5 == id)
            {
                int index = (int)id;
                slotButtonList[index].SetItemStack(count);
            }
        }

        /// <summary>
        /// 아이템 아이콘, 스택 최신화
        /// </summary>
		public void RefreshIconAndStack()
        {
			// A null or empty list logs an error and leaves all slots as they were.
			if(null == Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs)
			{
				Logger.error("ItemQuickSlotList가 null 이다.");
				return;
			}
        	else if(0 >= Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count)
        	{
				Logger.error("퀵슬롯 리스트가 서버에서 0개가 넘어왔다.");
				return;
        	}
            
			for(int i = 0 ; i < slotButtonList.Length ; ++i)
			{
				int pparamID = 0;
				// Slots past the end of the list are drawn as empty with id 0.
				if (i < Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count)
					pparamID = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i];
				
                bool isHaveItem = Account.Instance.ItemContainer.IsHaveItem(pparamID);
                _SetIconAndStack(i,pparamID, isHaveItem);
			}
        }

        /// <summary>
        /// 서버에서 최신화
        /// </summary>
		public void RefreshAll(List<int> itemQuickSlotList)
        {
            // The list is stored first because RefreshIconAndStack reads it from the account, not
            // from the argument.
            Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs = itemQuickSlotList;
            
			RefreshIconAndStack();
			// Cooldowns are restarted from each item's remaining time, using the list position as
			// the slot id.
			for(int i = 0 ; i < itemQuickSlotList.Count; ++i)
			{
                var item = Account.Instance.ItemContainer.GetItemByPParam(itemQuickSlotList[i]);
                if (null != item)
                {
                    SetCoolTime((QuickslotID)i, item.GetRemainCoolTime(), item.getCooltime());
                }
            }
        }

        public ItemQuickslotButton GetItemQuickslotBtn(int id)
        {
            return slotButtonList[id];
        }

        private void _InitAutoInfo()
        {
            for (int i = 0; i < slotButtonList.Length; ++i)
	        {
                SavedItemQuickslotInfo info = new SavedItemQuickslotInfo();
                // Auto-use defaults to off for slot _1 and on for every other slot.
                int defaultValue = i == (int)QuickslotID._1 ? 0 : 1;
                info.IsAuto = Convert.ToBoolean(PlayerPrefs.GetInt(Account.Instance.CurrentHeroData.HIDX + "_KEY_POCKET_AUTO_" + i, defaultValue));
                // Without a saved ratio, Config.AutoUsePotionDefault is used.
                info.AutoRatio = PlayerPrefs.GetInt(Account.Instance.CurrentHeroData.HIDX + "_PLAYER_PREFS__POCKET_AUTO_RATIO_" + i, Config.AutoUsePotionDefault);
                _savedItemQuickslotInfo.Add((QuickslotID)i, info);
	        }
        }

        public SavedItemQuickslotInfo GetAutoInfo(QuickslotID id)
        {
            if(_savedItemQuickslotInfo.ContainsKey(id))
            {
                return _savedItemQuickslotInfo[id];
            }
            // Ids that were never loaded return null.
            return null;
        }

        public void SetAutoInfo(QuickslotID id, bool isAuto)
        {
            if(_savedItemQuickslotInfo.ContainsKey(id))
            {
                _savedItemQuickslotInfo[id].IsAuto = isAuto;
                // The key matches the one _InitAutoInfo reads, so the flag persists for this hero
                // and slot.
                PlayerPrefs.SetInt(Account.Instance.CurrentHeroData.HIDX + "_KEY_POCKET_AUTO_" + (int)id, Convert.ToInt32(isAuto));
            }
            else
            {
                Logger.error("존재하지 않는 테이블에 저장할 수 없습니다.");
            }
        }

        public void SetAutoInfo(QuickslotID id, int autoRatio)
        {
            if(_savedItemQuickslotInfo.ContainsKey(id))
            {
                _savedItemQuickslotInfo[id].AutoRatio = autoRatio;
                // Saved under the same ratio key that _InitAutoInfo reads.
                PlayerPrefs.SetInt(Account.Instance.CurrentHeroData.HIDX + "_PLAYER_PREFS__POCKET_AUTO_RATIO_" + (int)id, autoRatio);
            }
            else
            {
                Logger.error("존재하지 않는 테이블에 저장할 수 없습니다.");
            }
        }

        /// <summary>
        /// 외부필드 아이템 버튼 비활성화
        /// </summary>
        public void SetDisableOutLawFieldItemButton()
        {
            List<Item> dismountItemlist = new List<Item>();
            List<int> dismountItemIndexList = new List<int>();
            for (int i = 0; i < slotButtonList.Length; i++)
            {
                // Slots beyond the hero's quick slot list are empty and have nothing to dismount.
                if (i >= Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count)
                    continue;
                int itemPParamID = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i];
                Item item = Account.Instance.ItemContainer.GetItemByPParam(itemPParamID);
                if (item != null)
                {
                    // An item is dismounted when the mode is OutLawField and its faction info has
                    // MT_OutLawField equal to 0, or when the mode is anything else and the item's
                    // ItemMapFaction is 1.
                    if ((World.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField
                        && PParam.Instance.GetData_ItemMapFactionInfo(item.Data.ItemMapFaction).MT_OutLawField == 0)
                        || (World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField
                        && PParam.Instance.GetData_Item(item.Data.ID).ItemMapFaction == 1))
                    {
                        dismountItemlist.Add(item);
                        dismountItemIndexList.Add(i);
                        // The dismount texture is shown at once, before the dismounts themselves
                        // run.
                        slotButtonList[i].SetDismountTexture(true);
                    }
                }
            }
            if(dismountItemlist.Count == 0)
            {
                return;
            }
            // The dismounts start from the first collected entry, and each one triggers the next.
            SetDisableSlotButton(0, dismountItemIndexList,dismountItemlist);
        }
        
        /// <summary>
        /// Each DismountItem gets a callback that moves to the next entry, and the last one gets
        /// none; e.g. indices [1,3] dismount slot 1, then its callback dismounts slot 3 and the
        /// chain ends.
        /// </summary>
        void SetDisableSlotButton(int nowIndex,List<int> dismountItemIndexList,List<Item> dismountItemList)
        {
            if(nowIndex+1 >= dismountItemIndexList.Count)
            {
                slotButtonList[dismountItemIndexList[nowIndex]].DismountItem((PParamData_One._ID_Item)dismountItemList[nowIndex].PParamID);
                return;
            }
            Action callBack = () => SetDisableSlotButton(nowIndex + 1,dismountItemIndexList,dismountItemList);
            slotButtonList[dismountItemIndexList[nowIndex]].DismountItem((PParamData_One._ID_Item)dismountItemList[nowIndex].PParamID,callBack);
        }
    }
}
