/*
 * Fills one skill cell from a skill info: the icon and name come from the skill table, and the
 * level labels show either the current level alone or a previous-to-current pair with an arrow.
 * Each call also registers a click on the icon that opens the skill info popup for the stored
 * skill at the icon's position.
 */
#pragma warning disable 1591
namespace PO.UI
{
	using UnityEngine;
	using PO.Logic;

	public class FairySkillInfoUI : MonoBehaviour
	{
		[SerializeField]
		private UITexture _icon;

		[SerializeField]
		private UILabel _name;

		[SerializeField]
		private GameObject _levelArrow;

		[SerializeField]
		private UILabel _currLevel;

		[SerializeField]
		private UILabel _prveLevel;

		[SerializeField]
		private GameObject _toolTipAnchor;

		[SerializeField]
		private GameObject _toolTipParent;

		/// <summary>
		/// Kept so the click handler, which runs later, opens the popup for the last skill set
		/// here.
		/// </summary>
		private FairySkillInfo _skillInfo;

		public void SetFairySkillInfo(FairySkillInfo skillInfo, float alpha = 1.0f, int? prvLevel = null)
		{
			_skillInfo = skillInfo;

			var data = PParam.Instance.GetData_Skill(skillInfo.SkillID);
			_icon.mainTexture = ResourceManager.Instance.GetIcon(data.Icon);
			_icon.alpha = alpha;

			if (_name != null)
			{
				_name.text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillInfo.SkillID);
			}

			// The level block runs only when all three level widgets are wired in the inspector,
			// so layouts without them show just the icon and name.
			if ((_levelArrow != null) && (_currLevel != null) && (_prveLevel != null))
			{
				string format = StringTable.GetString(TextID.Fmt_Level);

				_currLevel.gameObject.SetActive(true);
				_currLevel.text = string.Format(format, skillInfo.Level);

				if (prvLevel != null)
				{
					_levelArrow.SetActive(true);
					_prveLevel.gameObject.SetActive(true);
					_prveLevel.text = string.Format(format, prvLevel.Value);
					// With a previous level shown, the current label moves right to make room for
					// the arrow and the previous label; without one, it sits at x 0.
					_currLevel.transform.localPosition = new Vector3(70f, -20f, 0f);
				}
				else
				{
					_levelArrow.SetActive(false);
					_prveLevel.gameObject.SetActive(false);
					_currLevel.transform.localPosition = new Vector3(0f, -20f, 0f);
				}
			}

			var handler = ButtonHandler.Click(_icon.gameObject, (ButtonHandler e) =>
			{
				this.ShowToolTip();
			});

			handler.UseOffset = false;
		}

		private void ShowToolTip()
		{
			// Half the icon's width and height are passed as the offset for placing the popup.
			Logic.Fairy.ShowFairySkillInfoPopup(_skillInfo, _icon.transform.position, new Vector2(_icon.localSize.x / 2f, _icon.localSize.y / 2f));
		}
	}
}
