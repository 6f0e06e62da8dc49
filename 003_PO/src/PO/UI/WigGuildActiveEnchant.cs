/*
 * A guild active enchant panel that connects a list view and an info view through static
 * callbacks. Init asks the server for enchant data, and only when it answers shows both views,
 * builds one item info per enchant table row in _SetData and registers for server refreshes. A
 * list selection arrives in _SelectEnchant, which records the chosen enchant in the guild
 * container and forwards the item info to the info view. The info view calls _ActiveGuildEnchant
 * to send an activation request. Each refresh recomputes the activated and lifted flags in place
 * and pushes them back to the list. Leave hides everything, stops refreshes and empties the list.
 */
namespace PO.UI
{
    using PO.Logic;
    using static PParam3.PParamData_One;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class WigGuildActiveEnchant : Widget
    {
        /// <summary>
        /// A plain static field, so only the last assignment is called; the info view assigns it in
        /// its Awake.
        /// </summary>
        public static Action<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> SelectEnchantCallback;
        [SerializeField]
        private WigGuildActiveEnchantListView _enchantListView;
        [SerializeField]
        private WigGuildActiveEnchantInfoView _enchantInfoView;
        private List<GuildActiveEnchantItemInfo> _listEnchantItemInfo;
        /// <summary>
        /// -1 means nothing has been selected yet, and _SetData turns it into 0. Leave does not
        /// reset it, so reopening the panel keeps the previous selection.
        /// </summary>
        private int _selectItemIdx = -1;

        public WigGuildActiveEnchant() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            this._listEnchantItemInfo = new List<GuildActiveEnchantItemInfo>();
            // Static and assigned, so the most recent instance's Awake receives the list view's
            // selections. The int is an index into _listEnchantItemInfo.
            WigGuildActiveEnchantListView.SelectEnchantCallback = new Action<int>(this._SelectEnchant);
        }

        /// <summary>
        /// Empties the list but keeps the instance. The null check covers a call made before Awake.
        /// </summary>
        public void ClearListEnchantData()
        {
            if (this._listEnchantItemInfo != null)
            {
                this._listEnchantItemInfo.Clear();
            }
        }

        /// <summary>
        /// The flags are recomputed from the account's current enchant data, not from the argument,
        /// which only feeds the list view and the messages. Example: with the current level at 3
        /// and the max at 5, a level-2 row is activated and lifted, a level-4 row is only lifted,
        /// and a level-6 row is neither.
        /// </summary>
        private void _GuildActiveEnchantTreeRefresh(List<Shared.GuildActiveEnchantData> list_enchanted_GAEData)
        {
            if (list_enchanted_GAEData == null)
            {
                // A null list returns early and leaves every flag unchanged.
                return;
            }
            using (List<Shared.GuildActiveEnchantData>.Enumerator enumerator = Singleton<PO.Account>.Instance.GuildContainer.GetGuildActiveEnchantDatas().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Shared.GuildActiveEnchantData gaeData = enumerator.Current;
                    // Rows are matched to the server entry by comparing their enum type, cast to
                    // int, with enchantType.
                    using (List<GuildActiveEnchantItemInfo>.Enumerator enumerator2 = this._listEnchantItemInfo.FindAll(v => ((int) v.type) == gaeData.enchantType).GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            GuildActiveEnchantItemInfo current = enumerator2.Current;
                            bool isActivated = current.data_guildActiveEnchant.EnchantLevel <= PParam.Instance.GetData_GuildActiveEnchant(gaeData.CurGAEnchantPParamID).EnchantLevel;
                            bool isLifted = current.data_guildActiveEnchant.EnchantLevel <= PParam.Instance.GetData_GuildActiveEnchant(gaeData.MaxGAEnchantPParamID).EnchantLevel;
                            current.isActivated = isActivated;
                            current.isLifted = isLifted;
                        }
                    }
                }
            }
            this._enchantListView.RefreshItemData(list_enchanted_GAEData);
            // The stored index is selected again so the list reflects the updated flags.
            this._enchantListView.SelectItem(this._selectItemIdx);
            using (List<Shared.GuildActiveEnchantData>.Enumerator enumerator3 = list_enchanted_GAEData.GetEnumerator())
            {
                while (enumerator3.MoveNext())
                {
                    Shared.GuildActiveEnchantData current = enumerator3.Current;
                    // Every entry with a nonzero current enchant ID pushes its own system message
                    // containing that enchant's name; entries with ID 0 are skipped.
                    if (current.CurGAEnchantPParamID != 0)
                    {
                        Data_GuildActiveEnchant data_guildActiveEnchant = PParam.Instance.GetData_GuildActiveEnchant(current.CurGAEnchantPParamID);
                        string message = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 0, data_guildActiveEnchant.Id);
                        World.Instance.SystemMsgDeliverer.PushMessage(0xd9eba, new object[] { message });
                    }
                }
            }
        }

        public void Init()
        {
            // All setup waits for the server's answer, and the widget becomes visible only inside
            // that callback.
            Guild.Req_GetGuildActiveEnchantDatas(delegate {
                base.gameObject.SetActive(true);
                this._enchantInfoView.Init(new Action<int>(this._ActiveGuildEnchant));
                this._enchantInfoView.gameObject.SetActive(true);
                this._enchantListView.gameObject.SetActive(true);
                this._SetData();
                // The refresh callback acts only while the widget is active in the hierarchy, and
                // Leave clears it.
                Guild.GuildActiveEnchantTreeRefreshCallback = delegate (List<Shared.GuildActiveEnchantData> list_GAEData) {
                    if (this.gameObject.activeInHierarchy)
                    {
                        this._GuildActiveEnchantTreeRefresh(list_GAEData);
                    }
                };
            });
        }

        public void Leave()
        {
            if (this._enchantInfoView != null)
            {
                this._enchantInfoView.gameObject.SetActive(false);
                this._enchantInfoView.Leave();
            }
            if (this._enchantListView != null)
            {
                this._enchantListView.gameObject.SetActive(false);
                this._enchantListView.Leave();
            }
            Guild.GuildActiveEnchantTreeRefreshCallback = null;
            // This must run before the next Init because _SetData appends to the list instead of
            // replacing it, so rows would otherwise be duplicated.
            this.ClearListEnchantData();
        }

        private void _SelectEnchant(int idx)
        {
            this._selectItemIdx = idx;
            // idx must be a valid index into _listEnchantItemInfo; an out-of-range value throws.
            PO.Account.Instance.GuildContainer.SelectGuildActiveEnchant = this._listEnchantItemInfo[idx].data_guildActiveEnchant;
            if (SelectEnchantCallback != null)
            {
                SelectEnchantCallback(this._listEnchantItemInfo[idx]);
            }
        }

        private void _SetData()
        {
            // Each table entry becomes one item info, grouped by the table's dictionary key and
            // then flattened into _listEnchantItemInfo in the order the dictionary enumerates.
            Dictionary<int, List<GuildActiveEnchantItemInfo>> dictionary = new Dictionary<int, List<GuildActiveEnchantItemInfo>>();
            using (Dictionary<int, Data_GuildActiveEnchant>.Enumerator enumerator = PParam.Instance.GetAllData_GuildActiveEnchant().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, Data_GuildActiveEnchant> data = enumerator.Current;
                    int key = data.Key;
                    if (!dictionary.ContainsKey(key))
                    {
                        dictionary.Add(key, new List<GuildActiveEnchantItemInfo>());
                    }
                    // Finds the guild's server data for this row's group type. When none exists,
                    // both flags stay false.
                    Shared.GuildActiveEnchantData data2 = Singleton<PO.Account>.Instance.GuildContainer.GetGuildActiveEnchantDatas().Find(v => v.enchantType == data.Value.GroupType);
                    GuildActiveEnchantItemInfo item = new GuildActiveEnchantItemInfo {
                        type = (GuildActiveEnchantType) data.Value.GroupType,
                        data_guildActiveEnchant = data.Value
                    };
                    if (data2 != null)
                    {
                        Data_GuildActiveEnchant data_guildActiveEnchant = PParam.Instance.GetData_GuildActiveEnchant(data2.MaxGAEnchantPParamID);
                        // Example: with the max at level 4 and the current level at 2, a level-3
                        // row is lifted but not activated.
                        bool withinLevel = data.Value.EnchantLevel <= data_guildActiveEnchant.EnchantLevel;
                        item.isLifted = withinLevel;
                        Data_GuildActiveEnchant data_guildActiveEnchant2 = PParam.Instance.GetData_GuildActiveEnchant(data2.CurGAEnchantPParamID);
                        withinLevel = data.Value.EnchantLevel <= data_guildActiveEnchant2.EnchantLevel;
                        item.isActivated = withinLevel;
                    }
                    else
                    {
                        item.isLifted = false;
                        item.isActivated = false;
                    }
                    dictionary[key].Add(item);
                }
            }
            // The rows are appended to whatever the list already holds.
            foreach (KeyValuePair<int, List<GuildActiveEnchantItemInfo>> pair2 in dictionary)
            {
                for (int i = 0; i < pair2.Value.Count; i++)
                {
                    this._listEnchantItemInfo.Add(pair2.Value[i]);
                }
            }
            this._enchantListView.SetData(this._listEnchantItemInfo);
            // -1 and 0 both become 0, while an earlier positive index is kept as it is.
            if (this._selectItemIdx <= 0)
            {
                this._selectItemIdx = 0;
            }
            this._enchantListView.SelectItem(this._selectItemIdx);
        }

        private void _ActiveGuildEnchant(int enchantType)
        {
            // The enchant type is narrowed to a byte for the request.
            Guild.Req_GuildActiveEnchant((byte) enchantType);
        }

        /// <summary>
        /// One list row's state: the table row, its type, whether its level is within the guild's
        /// current level (isActivated) and whether it is within the guild's max level (isLifted).
        /// </summary>
        public class GuildActiveEnchantItemInfo
        {
            public PParam3.PParamData_One.GuildActiveEnchantType type;
            public bool isActivated;
            public bool isLifted;
            public PParam3.PParamData_One.Data_GuildActiveEnchant data_guildActiveEnchant;
        }
    }
}
