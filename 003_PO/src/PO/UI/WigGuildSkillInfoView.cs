/*
 * Shows the details of the guild skill picked in the lab. Awake clears the slots and installs
 * _SelectSkill as the static selection callback of WigGuildLab, so a selection reaches the most
 * recently awakened view. _SelectSkill fills the name, icon and texts from the skill table, colors
 * the cost, switches between cost and remaining time, and sets up the activate button. Pressing
 * that button runs the action given to Init. Leave empties the slots again.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	class WigGuildSkillInfoView : Widget
	{
		[SerializeField]
		UILabel _lblSkillName;

		[SerializeField]
		UITexture _imgSkillIcon;

		[SerializeField]
		UIScrollView _scrollView;

		[SerializeField]
		UILabel _lblSkilEffectDesc;

		[SerializeField]
		UILabel _lblSkilDesc;

		[SerializeField]
		UILabel _lblSkillCostTitle;

		[SerializeField]
		UILabel _lblRemainTimeTitle;

		[SerializeField]
		UILabel _lblSkilCost;

		[SerializeField]
		UILabel _lblRemainTime;

		[SerializeField]
		GameObject _btnActive;

		[SerializeField]
		GameObject _lockState;

		[SerializeField]
		UILabel _lblskillRequireLevel;

		/// <summary>
		/// Set by Init; the button does nothing until then.
		/// </summary>
		Action _onClickActiveCallback;


		public WigGuildSkillInfoView() : base(UpdateType.None) { }


		protected override void Awake()
		{
			base.Awake();

			_SetEmptySlot();

			WigGuildLab.SelectSkillCallback = _SelectSkill;

			ButtonHandler.Click(_btnActive, (x) => 
			{				
				if (_onClickActiveCallback != null)
				{
					_onClickActiveCallback();
				}
			});
		}

		public void Init(Action onClickActiveCallback)
		{
			_onClickActiveCallback = onClickActiveCallback;
		}

		public void Leave()
		{
			_SetEmptySlot();
		}

		void _SetEmptySlot()
		{
			_lblSkillName.text = string.Empty;
			_imgSkillIcon.gameObject.SetActive(false);
			_lblSkilEffectDesc.text = string.Empty;
			_lblSkilDesc.text = string.Empty;
			_lblSkilCost.text = string.Empty;
			_lockState.SetActive(false);
			_lblskillRequireLevel.text = string.Empty;
		}

		void _SelectSkill(WigGuildLab.GuildSkillInfo skillInfo)
		{
			// Column 0 of the skill table is the name, column 2 the effect text and column 1 the
			// description template.
			_lblSkillName.text = StringTable.GetString((int)PParam._Table_ID.GuildSkillInfo, 0, skillInfo.guildSkillInfo.ID);
			_imgSkillIcon.gameObject.SetActive(true);
			_imgSkillIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(skillInfo.guildSkillInfo.SkillIconName);
			_lblSkilEffectDesc.text = StringTable.GetString((int)PParam._Table_ID.GuildSkillInfo, 2, skillInfo.guildSkillInfo.ID);
			string skilDesc = StringTable.GetString((int)PParam._Table_ID.GuildSkillInfo, 1, skillInfo.guildSkillInfo.ID);
			// KeepTimeMinute / 60 is integer division and gives whole hours, e.g. 150 minutes
			// gives 2.
			_lblSkilDesc.text = string.Format(skilDesc, skillInfo.guildSkillInfo.KeepTimeMinute / 60);
			string strSKillCost = string.Empty;
			// The cost is shown in red when the guild's power is below it.
			if (Account.Instance.GuildContainer.MyGuildData.GuildPower < skillInfo.guildSkillInfo.CostGuildPower)
			{
				strSKillCost = "[FE5D5D]{0:N0}[-]";
			}
			else
			{
				strSKillCost = "{0:N0}";
			}

			_lblSkilCost.text = string.Format(Utility.GetCultureInfo(), strSKillCost, skillInfo.guildSkillInfo.CostGuildPower);


			// Activating requires four things: the skill is inactive, it is unlocked, no skill of
			// its group is active, and the player is a guild administrator.
			bool enableActive = (skillInfo.isActivated == false && skillInfo.isEnable && skillInfo.isActivatedGroup == false && Account.Instance.GuildContainer.IsAdministrator);

			// The label may sit on the button itself or on one of its children.
			var uiLabel = _btnActive.GetComponent<UILabel>();
			if (uiLabel == null)
			{
				uiLabel = _btnActive.GetComponentInChildren<UILabel>();
			}

			// Inactive skills show their cost, and active ones show the remaining time instead.
			_lblSkillCostTitle.gameObject.SetActive(skillInfo.isActivated == false);
			_lblSkilCost.transform.parent.gameObject.SetActive(skillInfo.isActivated == false);

			_lblRemainTimeTitle.gameObject.SetActive(skillInfo.isActivated == true);
			_lblRemainTime.gameObject.SetActive(skillInfo.isActivated == true);

			if (skillInfo.isActivated == false)
			{
				_btnActive.GetComponent<ButtonHandler>().IsEnabledWithColor = enableActive;
				Utility.SetColorAtButtonSpriteAndLabel(_btnActive, enableActive, true, "button_1_1", "button_1_2");
				uiLabel.text = StringTable.GetString(204697);
			}
			else
			{
				_btnActive.GetComponent<ButtonHandler>().IsEnabled = false;

				var uiSprite = _btnActive.GetComponent<UISprite>();
				if (uiSprite == null)
				{
					uiSprite = _btnActive.GetComponentInChildren<UISprite>();
				}

				uiSprite.spriteName = "button_1_5";
				uiLabel.color = Color.white;
				uiLabel.text = StringTable.GetString(308441); // - 활성화 -
				
				var findBuf = Account.Instance.GuildContainer.GetActiveBuffDataInfo().Find(x => x.SkillID == skillInfo.guildSkillInfo.ID);
				// The remaining seconds are the duration minus the buff's elapsed time. Example:
				// 120 minutes with 1800 elapsed gives 7200 - 1800 = 5400.
				int remainTime = (skillInfo.guildSkillInfo.KeepTimeMinute * 60) - findBuf.ElapsedTime;
				_lblRemainTime.text = Utility.GetRemainTime(remainTime);

			}

			// Locked skills show the required guild level in red.
			_lockState.SetActive(!skillInfo.isEnable);
			if (skillInfo.isEnable == true)
			{
				_lblskillRequireLevel.text = string.Empty;
			}
			else
			{
				// 배움 Lv.1 형식으로
				string strSkillLevel = StringTable.GetString(194506);
				_lblskillRequireLevel.text = string.Format("[fe5d5d]{0} {1}[-]", strSkillLevel, skillInfo.guildSkillInfo.PreGuildLevel.ToString());
			}

			_scrollView.ResetPosition();
		}
	}
}
