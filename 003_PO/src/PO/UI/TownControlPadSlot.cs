/*
 * Acts as one town control pad button in a reusable scroll list that leads the hero to an NPC.
 * UpdateData sets the icon and name and grays both when the linked content is locked. A touch is
 * rejected during cooldown or while locked; otherwise it starts navigation to the NPC and, on
 * arrival, opens the first job the hero's level qualifies for. Each accepted touch starts a
 * cooldown that update shows by filling the icon.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;
using PO.Logic;
using ZENMERO;

namespace PO.UI
{
	public class TownControlPadSlot : UIReuseScrollViewCell
	{
		[SerializeField] UITexture _icon;
		[SerializeField] UILabel _name;

		WigTownControlPad.TownControlSlotCellData _currentCellData;
		ContentsInfo _currentContentsInfo;
		/// <summary>
		/// Captured in Awake before any graying, so UpdateData can restore them.
		/// </summary>
		Color _defaultNameColor;
		Color _defaultIconColor;

		public override int Index
		{
			get { return _currentCellData.Index; }
		}

		/// <summary>
		/// Seconds of cooldown left; zero or less means touches are accepted.
		/// </summary>
		float _cool_raminTime = 0f;
		float _coolTime = 2f;

		public TownControlPadSlot() : base(UpdateType.Update)
		{
		}

		void Awake()
		{
			var handler = ButtonHandler.Click(gameObject, _OnTouch);
			handler.UseOffset = false;
			_defaultNameColor = _name.color;
			_defaultIconColor = _icon.color;
			// Replaces the field's default of 2 seconds.
			_coolTime = SharedConstants.AUTOBATTLE_COOLTIME;
		}

		public override void update(float elapsed_time)
		{
			if (_cool_raminTime > 0f)
			{
				_cool_raminTime -= elapsed_time;
				// With a 2-second cooldown and 0.5 s left, the fill is 1 - 0.25 = 0.75, reaching
				// full as the cooldown ends.
				_icon.fillAmount = 1 - (_cool_raminTime / _coolTime);
			}
			else
			{
				_icon.fillAmount = 1;
			}
		}

		void _OnTouch(ButtonHandler buttonHandler)
		{
			if (_cool_raminTime > 0)
				return;

			if (_currentContentsInfo != null)
			{
				if (_currentContentsInfo.isServerOpen == false || _currentContentsInfo.isOpen == false)
				{
					// A locked slot with neither a level nor a quest requirement unmet shows no
					// message but still ignores the touch.
					if (_currentContentsInfo.RequireOpenLevel != 0 && _currentContentsInfo.IsCheckLevel == false)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(84480, _currentContentsInfo.RequireOpenLevel);
					}
					else if (_currentContentsInfo.RequireQuestID != 0 && _currentContentsInfo.IsCheckQuest == false)
					{
						Quest.ShowUncompletedQuestMessage(_currentContentsInfo.RequireQuestID);
					}
					return;
				}
			}

			NpcRef npcRef = Singleton<NpcManager>.Instance.FindNpc((PParamData_One._ID_Npc)_currentCellData.pparamData.NPC_ID);
			if (Ref.check(npcRef) == false)
				return;

			string npcName = npcRef.get().Name;

			WigQuestAutoPlayMessage wigQuestMessage = SingletonMB<World>.Instance.getMainUI().GetWidget<WigQuestAutoPlayMessage>();
			if (wigQuestMessage != null)
			{
				wigQuestMessage.Hide();
			}

			Map.SetNavigator((PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID, npcRef.get().getPosition(), npcName, npcRef.get().GetInteractionStopRadius(), false, (bool isReach) =>
			{
				if (isReach == false)
					return;

				Singleton<Manager>.Instance.CloseViewMode();

				HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();

				List<JobInfo> jobInfoList = npcRef.get().GetJobInfoList();
				JobInfo currentJobInfo = null;
				// Jobs are checked in list order and the first whose CheckHeroLevel the hero meets
				// wins, so the list order decides which job opens.
				for (int i = 0; i < jobInfoList.Count; i++)
				{
					if (heroRef.get().getLevel() >= jobInfoList[i].CheckHeroLevel)
					{
						currentJobInfo = jobInfoList[i];
						break;
					}
				}

				if (currentJobInfo == null)
				{
					//NPC 인사(Base Talk) 출력
					SingletonMB<TalkBoxManager>.Instance.Show(npcRef.get().GetBaseTalkID(), npcRef.get().getHandle());
				}
				else
				{
					//		상점일경우 메시지를 띄우고 얼리 리턴
					if (currentJobInfo.JobType == PParamData_One.JobType.JT_Shop)
					{
						if (heroRef.get().getBattleStance() == BattleStance.Battle)
						{
							SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(14949); // 전투/변신 중에는 사용할수 없습니다.
							return;
						}
					}
					//		Job으로 진입
					HideSingletonMB<CoroutineDelegate>.Instance.WaitNpcFocusing(npcRef, () =>
					{
						NPC.OpenNpcJob(currentJobInfo);
					});
				}
				
			});

			// The cooldown starts only after navigation is requested, so a touch stopped by the
			// lock or a missing NPC costs nothing.
			_cool_raminTime = _coolTime;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			_currentCellData = (WigTownControlPad.TownControlSlotCellData)CellData;

			_icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(_currentCellData.pparamData.Icon);
			_name.text = StringTable.GetString((PParamData_One._ID_TextTable)_currentCellData.pparamData.Icon_Text);

			// A zero ContentsControllID means the slot has no content gate, so any earlier cell's
			// info is dropped and the default colors are restored.
			if (_currentCellData.pparamData.ContentsControllID != 0)
			{
				var contentsControll = PParam.Instance.GetData_ContentsControll(_currentCellData.pparamData.ContentsControllID);
				_currentContentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[(ContentsVersionController.ContentsType)contentsControll.ContentsType];

				if (_currentContentsInfo.isServerOpen == false || _currentContentsInfo.isOpen == false)
				{
					_icon.color = Color.gray;
					_name.color = Color.gray;
				}
				else
				{
					_icon.color = _defaultIconColor;
					_name.color = _defaultNameColor;
				}
			}
			else
			{
				_currentContentsInfo = null;

				_icon.color = _defaultIconColor;
				_name.color = _defaultNameColor;
			}
		}
    }
}
