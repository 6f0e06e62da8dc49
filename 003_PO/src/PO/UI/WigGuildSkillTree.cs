/*
 * Holds one column of skill items under its own grid. Both factory methods clone the item template
 * and parent it to the grid without keeping its world position. They then fill it and hand it to
 * the callback before returning. Callers add all the items first and then call Reposition to lay
 * them out.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    class WigGuildSkillTree : Widget
	{
		[SerializeField]
		GameObject _gobSkillTreeItem;

		[SerializeField]
		UIGrid _grid;

		public WigGuildSkillTree() : base(UpdateType.None) { }

		public void CreateSkillTreeItem(WigGuildLab.GuildSkillInfo GuildSkillInfo,Action<GameObject> callback)
		{
			var newSkillTreeItem = UnityEngine.Object.Instantiate(_gobSkillTreeItem);
			newSkillTreeItem.SetActive(true);
			newSkillTreeItem.transform.SetParent(_grid.transform, false);
			newSkillTreeItem.GetComponent<WigGuildSkillTreeItem>().SetData(
				GuildSkillInfo.guildSkillInfo.SkillIconName,
				GuildSkillInfo.guildSkillInfo.PreGuildLevel,
				GuildSkillInfo.isEnable,
				GuildSkillInfo.isActivated);

			if (callback != null)
			{
				callback(newSkillTreeItem);
			}
		}

		/// <summary>
		/// Enchant items always show as unlocked at level 0, and they keep the enchant Id, which
		/// GetPParamID returns.
		/// </summary>
		public void CreateEnchantTreeItem(WigGuildActiveEnchant.GuildActiveEnchantItemInfo EnchantData, Action<GameObject> callback)
		{
			var newSkillTreeItem = UnityEngine.Object.Instantiate(_gobSkillTreeItem);
			newSkillTreeItem.SetActive(true);
			newSkillTreeItem.transform.SetParent(_grid.transform, false);
			newSkillTreeItem.GetComponent<WigGuildSkillTreeItem>().SetData(
				EnchantData.data_guildActiveEnchant.IconName,
				0,
				true,
				EnchantData.isActivated,
				EnchantData.data_guildActiveEnchant.Id);

			if (callback != null)
			{
				callback(newSkillTreeItem);
			}
		}

		public void Reposition()
		{
			_grid.Reposition();
		}
    }
}
