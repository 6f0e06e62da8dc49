/*
 * Shows the quests offered by one NPC in a fixed pool of list items and routes a click by the
 * quest's state. Awake builds the pool once, Open fills it and plays a fade and slide-in, and
 * closing clears the NPC-change hook that Open installs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	namespace UI
	{
		public class WinNpcQuestList : WindowBase
		{
			[SerializeField]
			private GameObject prefabItem;

			[SerializeField]
			private GameObject btnClose;

			[SerializeField]
			private UILabel labelTitle;

			[SerializeField]
			private UIGrid uiGrid;

			[SerializeField]
			private GameObject subContainer;

			/// <summary>
			/// Pool size; Open fills at most this many items, so quests past the twentieth are not
			/// shown.
			/// </summary>
			private const int MaxPrefab = 20;

			private Vector3 _originPos;

			private List<NpcQuestListItem> _itemList = new List<NpcQuestListItem>();

			public WinNpcQuestList()
				: base(WinID.NpcQuestList, UpdateType.None)
			{
			}

			protected override void Awake()
			{
				base.Awake();
				_originPos = subContainer.transform.localPosition;
				// The template stays hidden; only its clones are shown.
				prefabItem.SetActive(false);
				for (int i = 0; i < 20; i++)
				{
					// Each clone shares the template's parent so the grid lays it out, and each
					// reports clicks to _itemClickCallback.
					GameObject gameObject = Object.Instantiate(prefabItem);
					gameObject.transform.parent = prefabItem.transform.parent;
					gameObject.transform.localScale = Vector3.one;
					gameObject.transform.localPosition = Vector3.zero;
					NpcQuestListItem component = gameObject.GetComponent<NpcQuestListItem>();
					_itemList.Add(component);
					component.ClickItemCallback = _itemClickCallback;
				}
				uiGrid.Reposition();
			}

			protected override void Start()
			{
				base.Start();
				ButtonHandler.Click(btnClose, delegate
				{
					_ClickClose();
				});
			}

			/// <summary>
			/// The window closes first, then an achieved quest is completed, a ready one accepted,
			/// and one in progress or main-registered opens its info window. Other states get no
			/// action.
			/// </summary>
			private void _itemClickCallback(SimpleQuestInfo simpleInfo)
			{
				Close();
				QuestBase questBase = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
				if (questBase.GetState() == QuestState.Achieve)
				{
					Logic.Quest.QuestCompleteByUI(questBase);
				}
				else if (questBase.GetState() == QuestState.Ready)
				{
					Logic.Quest.QuestAcceptByUI(questBase);
				}
				else if (questBase.GetState() == QuestState.Progress || questBase.GetState() == QuestState.MainRegister)
				{
					SingletonMB<World>.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo).Open(questBase);
				}
			}

			public void Open(List<QuestBase> questList, string npcName)
			{
				Open();
				labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_NPCQUEST_LIST_TITLE, npcName);
				// Items past the quest count are hidden; item names get a letter by quest type
				// plus the index.
				for (int i = 0; i < _itemList.Count; i++)
				{
					NpcQuestListItem npcQuestListItem = _itemList[i];
					if (i < questList.Count)
					{
						QuestBase questBase = questList[i];
						if (questBase.GetQuestType() == QuestType.Event)
						{
							npcQuestListItem.UpdateItem(questList[i]);
							npcQuestListItem.gameObject.name = $"ItemA_{i}";
						}
						else if (questBase.GetQuestType() == QuestType.Main)
						{
							npcQuestListItem.UpdateItem(questList[i]);
							npcQuestListItem.gameObject.name = $"ItemB_{i}";
						}
						else if (questBase.GetQuestType() == QuestType.Sub)
						{
							npcQuestListItem.UpdateItem(questList[i]);
							npcQuestListItem.gameObject.name = $"ItemC_{i}";
						}
						else if (questBase.GetQuestType() == QuestType.Daily)
						{
							npcQuestListItem.UpdateItem(questList[i]);
							npcQuestListItem.gameObject.name = $"ItemD_{i}";
						}
						else if (questBase.GetQuestType() == QuestType.Repeat)
						{
							npcQuestListItem.UpdateItem(questList[i]);
							npcQuestListItem.gameObject.name = $"ItemE_{i}";
						}
						else
						{
							Logger.error("잘못된 퀘스트 타입 {0}", questBase.GetQuestType());
						}
						npcQuestListItem.gameObject.SetActive(true);
					}
					else
					{
						npcQuestListItem.gameObject.SetActive(false);
					}
				}
				uiGrid.Reposition();
				_OpenAnimation();
				// Any NPC change closes the window; OnCloseWindow removes this hook again.
				Singleton<NpcManager>.Instance.NpcChangedCallback = delegate
				{
					Close();
				};
			}

			protected override void OnCloseWindow()
			{
				base.OnCloseWindow();
				// Alpha is reset to zero so the next open starts its fade from invisible.
				GetComponent<UIPanel>().alpha = 0f;
				Singleton<NpcManager>.Instance.NpcChangedCallback = null;
			}

			/// <summary>
			/// Fades the panel to full alpha over 0.2 s and moves the container from its saved
			/// origin 10 units up. Resetting the position first keeps repeated opens from drifting.
			/// </summary>
			private void _OpenAnimation()
			{
				GetComponent<UIPanel>().alpha = 0f;
				subContainer.transform.localPosition = _originPos;
				TweenAlpha tweenAlpha = TweenAlpha.Begin(base.gameObject, 0.2f, 1f, 0f);
				tweenAlpha.method = UITweener.Method.CubicIn;
				tweenAlpha.ignoreTimeScale = false;
				TweenPosition tweenPosition = TweenPosition.Begin(subContainer, 0.2f, new Vector3(_originPos.x, _originPos.y + 10f, _originPos.z));
				tweenPosition.method = UITweener.Method.CubicIn;
				tweenPosition.ignoreTimeScale = false;
			}

			protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
			{
				return null;
			}

			private void _ClickClose()
			{
				Close();
			}
		}
	}
}
