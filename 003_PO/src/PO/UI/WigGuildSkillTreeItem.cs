/*
 * Draws one skill or enchant icon in a tree. SetData shows the icon, the activation and lock
 * states and a red level label, and stores an id for GetPParamID. UnLoadTexture releases the icon
 * texture through ResourceManager.
 */
using UnityEngine;

namespace PO.UI
{
    class WigGuildSkillTreeItem : Widget
	{
		[SerializeField]
		UITexture _imgSkillIcon;

		[SerializeField]
		GameObject _lockState;

		[SerializeField]
		UILabel _lblSkillLevel;

		[SerializeField]
		GameObject _ActiveState;

		/// <summary>
		/// Stays 0 for skill items and holds the enchant Id for enchant items.
		/// </summary>
		int _pparamID;

		public WigGuildSkillTreeItem() : base(UpdateType.None) { }

		public void SetData(string skillIconName, int skillLevel, bool bEnable, bool bActivated,int pparamID = 0)
		{
			_imgSkillIcon.mainTexture = SingletonMB <ResourceManager>.Instance.GetIcon(skillIconName);
			_ActiveState.SetActive(bActivated);
			_lockState.SetActive(!bEnable);

			// 배움 Lv.1 형식으로
			string lv = StringTable.GetString(194506);
			_lblSkillLevel.text = string.Format("[fe5d5d]{0} {1}[-]",lv, skillLevel);
			_pparamID = pparamID;
		}

		public int GetPParamID()
		{
			return _pparamID;
		}

		public void UnLoadTexture()
		{
			ResourceManager.unloadTexture(_imgSkillIcon.mainTexture);
		}
    }
}
