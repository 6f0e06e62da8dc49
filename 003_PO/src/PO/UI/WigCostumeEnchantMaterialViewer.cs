/*
 * Lists the materials for the selected costume's next single enchant step as a grid of ItemSlot
 * copies. SetData hides the viewer when there is no card, the card is inactive or the card is
 * already at max enchant. Otherwise it clears the old slots, reads up to three material fields for
 * the step and merges repeated IDs. It then creates one slot per item, showing the owned count
 * against the needed count. Touching a slot opens the simple item view.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    class WigCostumeEnchantMaterialViewer : Widget
    {
        [SerializeField] private UIGrid _grid;
        [SerializeField] private ItemSlot _itemSlot;

        const int MAX_MATERIAL_COUNT = 3;

        public WigCostumeEnchantMaterialViewer() : base(UpdateType.None)
        {
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            
            gameObject.SetActive(false);
        }

        public void SetData( CostumeCardItemData costumeCardItemData )
        {
            if(costumeCardItemData == null ||
               costumeCardItemData.isActive == false ||
               costumeCardItemData.isEnchantMax == true)
            {
                gameObject.SetActive(false);
                return;
            }

            _DestroyItemSlot();

            gameObject.SetActive(true);

            List<PParamData_One.Data_CoustumeEnchantInfo> enchantInfoList = Account.Instance.CostumeContainer.DicEnchantInfo[costumeCardItemData.pparamData.EnchantGroupID];
            Dictionary<int, int> reauireMaterialsDict = new Dictionary<int, int>();

            // Only the entry at the current level is read, which is the cost of the next step.
            PParamData_One.Data_CoustumeEnchantInfo enchantInfo = enchantInfoList[(int)costumeCardItemData.costumeData.EnchantLevel];
            for(int i = 1; i <= MAX_MATERIAL_COUNT; i++)
            {
                // Reads the fields by name through reflection; the first zero ID ends the list and
                // later fields are ignored.
                int needItemID = (int)enchantInfo.GetType().GetField(string.Format("NeedItemID_{0}", i)).GetValue(enchantInfo);
                int needItemCount = (int)enchantInfo.GetType().GetField(string.Format("NeedItemAmount_{0}", i)).GetValue(enchantInfo);

                if(needItemID == 0)
                {
                    break;
                }

                // An ID listed twice is summed into a single slot.
                if(!reauireMaterialsDict.ContainsKey(needItemID))
                {
                    reauireMaterialsDict.Add(needItemID, 0);
                }

                reauireMaterialsDict[needItemID] += needItemCount;
            }

            var materialEnumerator = reauireMaterialsDict.GetEnumerator();
            while(materialEnumerator.MoveNext())
            {
                // Each slot is a copy of the _itemSlot template, parented without keeping world
                // position.
                var itemSlotObject = UnityEngine.Object.Instantiate(_itemSlot.gameObject);
                itemSlotObject.transform.SetParent(_grid.transform, false);
                itemSlotObject.SetActive(true);

                var itemID = materialEnumerator.Current.Key;
                var materialCount = materialEnumerator.Current.Value;
                var itemData = PParam.Instance.GetData_Item(itemID);

                ItemSlot itemSlot = itemSlotObject.GetComponent<ItemSlot>();
                itemSlot.SetInfo(itemData);
                itemSlot.SetGrade(itemData.Grade);
                var totoalItemCount = Account.Instance.ItemContainer.GetItemTotalCount(itemID);
                itemSlot.SetCountCheckLabel(totoalItemCount, materialCount, false, "FFFFFFFF", "FE5D5DFF");

                // itemData is declared inside the loop body, so each lambda captures its own item.
                itemSlot.SetCallbackWhenTouch((touchItemSlot) => {
                    ItemHelper.ShowSimpleView(itemData);
                });
            }

            _grid.Reposition();
        }

        private void _DestroyItemSlot()
        {
            List<Transform> gridChildList = _grid.GetChildList();
            
            for(int i = 0; i < gridChildList.Count; i++)
            {
                // Each slot is deactivated first, because Destroy only takes effect at the end of
                // the frame.
                gridChildList[i].gameObject.SetActive(false);
                UnityEngine.GameObject.Destroy(gridChildList[i].gameObject);
            }
        }
    }
}
