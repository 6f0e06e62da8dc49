/*
 * Shows one arena reward as a name, an animated amount and an icon, and opens an item detail popup
 * when the icon is clicked. SetReward fills the label, the counting number and the icon, and
 * stores the reward's item id in a reusable item record. The click handler builds an item from
 * that record.
 */
namespace PO.UI
{
    using Shared;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class ArenaResultRewardInfo : MonoBehaviour
    {
        [SerializeField]
        private UILabel _rewardName;
        [SerializeField]
        private AutoIncreaseNumber _rewardAmount;
        [SerializeField]
        private UITexture _textureRewardIcon;
        [SerializeField]
        private UIPanel _panel;
        /// <summary>
        /// Reused for every reward shown by this instance; SetNewItemData overwrites its fields
        /// each time SetReward runs.
        /// </summary>
        private Shared.ItemData _newItemData = new Shared.ItemData();

        public void Awake()
        {
            // Registered once in Awake, so a click always reads whatever _newItemData holds at
            // that moment.
            ButtonHandler.Click(this._textureRewardIcon.gameObject, new ButtonHandler.listener(e => this._OnClickReward())).UseOffset = false;
        }

        public void IncreaseRewardNumber()
        {
            this._rewardAmount.Increase();
        }

        /// <summary>
        /// Resets the record to a plain single item: unequipped, unenchanted, unlocked, no breaks,
        /// stack of one.
        /// </summary>
        private void SetNewItemData(int rewardParamID)
        {
            this._newItemData.PParamID = rewardParamID;
            this._newItemData.IsEquipped = false;
            this._newItemData.EnchantLevel = 0;
            this._newItemData.IsLock = false;
            this._newItemData.BreakCount = 0;
            this._newItemData.ItemStack = 1;
        }

        public void SetReward(string name, int amount, string textureName, int rewardParam)
        {
            this._rewardName.text = name;
            this._rewardAmount.SetData(amount, 0.5f);
            Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(textureName);
            // If no icon is found under textureName, the texture from the previous reward stays on
            // screen.
            if (icon != null)
            {
                this._textureRewardIcon.mainTexture = icon;
            }
            this.SetNewItemData(rewardParam);
        }

        public void SetRewardNumberIncreasSpeed(float speed)
        {
            this._rewardAmount.SetSpeed(speed);
        }

        public void SetComplete()
        {
            this._rewardAmount.SetComplete();
        }

        private void _OnClickReward()
        {
            // Rewards whose id has no item entry open nothing.
            if(PParam.Instance.GetData_Item(this._newItemData.PParamID) == null)
            {
                return;
            }
            // Places the popup two depths above this panel so it draws over the reward row.
            int depth = this._panel.depth + 2;
            this._newItemData.ItemStack = 1;
            Item info = new Item(this._newItemData);
            PotionDetailInfo detailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, depth, "");
            detailInfo.SetPotionDetailInfo(info);
            detailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
        }
    }
}
