/*
 * Builds the guild skill trees in the lab. SetData splits the skill list into skillKindCount trees
 * of equal length and creates each tree from a template. Every item is recorded in _listSkillItem
 * in the same order as the input, so an index means the same skill in both. Tapping an item moves
 * the selector over it and passes its index to the static SelectSkillCallback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    class WigGuildSkillListView : Widget
	{
		public static Action<int> SelectSkillCallback = null;

		[SerializeField]
		GameObject _ItemSelector;		

		[SerializeField]
		GameObject _gobSkillTree;

		[SerializeField]
		UIGrid _grid;

		List<GameObject> _listSkillItem;


		public WigGuildSkillListView() : base(UpdateType.None) { }


		public void Leave()
		{
			_ItemSelector.SetActive(false);
			_RemoveGridChildAll();
		}

		public void SetData(List<WigGuildLab.GuildSkillInfo> listSkillInfo,int skillKindCount)
		{
			_listSkillItem = new List<GameObject>();
			_CreateSkillTree(listSkillInfo, skillKindCount);
		}

		public void RefreshItemData(int idx,WigGuildLab.GuildSkillInfo info)
		{
			// The item data is reapplied with pparamID 0.
			_listSkillItem[idx].GetComponent<WigGuildSkillTreeItem>().SetData(info.guildSkillInfo.SkillIconName, info.guildSkillInfo.PreGuildLevel, info.isEnable, info.isActivated,0);
		}

		void _CreateSkillTree(List<WigGuildLab.GuildSkillInfo> listSkillInfo, int skillKindCount)
		{
			// Example: 12 skills and 3 kinds give 3 trees of 4, and item 2 of tree 1 is index 2 +
			// 1 * 4 = 6.
			int skillTreeCount = listSkillInfo.Count / skillKindCount;

			for (int i = 0; i < skillKindCount; ++i)
			{
				var skillTree = UnityEngine.Object.Instantiate(_gobSkillTree);
				skillTree.SetActive(true);
				skillTree.transform.SetParent(_grid.transform, false);
				
				var treeComponet = skillTree.GetComponent<WigGuildSkillTree>();
				for (int j = 0; j < skillTreeCount; ++j)
				{
					// idx is declared inside the loop, so each click handler keeps its own index.
					int idx = j + i * skillTreeCount;
					treeComponet.CreateSkillTreeItem(listSkillInfo[idx],
						skillItem =>
						{
							_listSkillItem.Add(skillItem);
							ButtonHandler.Click(skillItem, (x) => SelectItem(idx)).UseOffset = false;
						});
				}

				// 아이템들 위치 재정리
				treeComponet.Reposition();
			}

			// 그리드 위치 재정리
			_grid.Reposition();
		}

		public void SelectItem(int idx)
		{
			_ItemSelector.SetActive(true);
			_ItemSelector.transform.position = _listSkillItem[idx].transform.position;
			
			if (SelectSkillCallback != null)
			{
				SelectSkillCallback(idx);
			}
		}

		public void UnloadTexture()
		{
			for(int i = 0; i < _listSkillItem.Count; ++i)
			{
				_listSkillItem[i].GetComponent<WigGuildSkillTreeItem>().UnLoadTexture();
			}
		}

		/// <summary>
		/// Destroys every tree under the grid; SetData starts a new item list when the trees are
		/// built again.
		/// </summary>
		void _RemoveGridChildAll()
		{
			List<Transform> childList = _grid.GetChildList();
			for (int i = 0; i < childList.Count; i++)
			{
				UnityEngine.Object.Destroy(childList[i].gameObject);
			}
		}
    }
}
