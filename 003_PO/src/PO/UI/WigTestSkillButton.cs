/*
 * Shows one test skill button per test skill property in container 0 and reports the pressed
 * button's index through the static Pressed callback.
 */
using UnityEngine;
using System.Collections.Generic;
using Shared;
using PO;
using PO.Skill;
using System;
using Skill = PO.Skill;
using PParam3;


namespace PO.UI
{

	/// <summary>
	/// Widget_test_skill_button.구현
	/// </summary>
	public class WigTestSkillButton : Widget
	{
		// 이벤트 콜백
		public static Action<int> Pressed;

		public List<GameObject> buttons = new List<GameObject>();
		public List<UILabel> labels = new List<UILabel>();

		public WigTestSkillButton() : base(UpdateType.None) { 
		
		}

		protected override void Awake()
		{
			base.Awake();

			// Buttons beyond the number of test skills are hidden and left without a click
			// handler.
			int testSkillCount = SingletonMB<World>.Instance.getSkillPropertyContainer(0).testSkillProperties.Count;

			// 버튼 갯수가 모자랄 경우 예외처림
			for (int i = 0; i < buttons.Count; i++)
			{
				// 구현부가 모자라는 경우
				if (i >= testSkillCount)
				{
					buttons[i].SetActive(false);
				}
				else
				{
					buttons[i].SetActive(true);
					ButtonHandler.Click(buttons[i], _OnTouchButton);

					Property prop = SingletonMB<World>.Instance.getSkillPropertyContainer(0).testSkillProperties[i];
					// labels is indexed in step with buttons, so it needs at least as many entries
					// as there are visible buttons.
					labels[i].text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, prop.getRawSkillData().ID);
				}
			}
		}

		void _OnTouchButton(ButtonHandler buttonHandler)
		{
			if (Pressed != null)
			{
				int index = 0;
				// The index is found by matching the clicked GameObject; if none matches, it ends
				// at buttons.Count and that value is passed on.
				for (index = 0; index < buttons.Count; index++)
				{
					if (buttons[index] == buttonHandler.gameObject)
					{
						break;
					}
				}

				Pressed(index);
			}
			else
			{
				Logger.error("테스트 버튼 콜백이 null");
			}
		}
	}
}
