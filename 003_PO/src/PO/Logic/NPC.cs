/*
 * Drives the hero's dealings with NPCs. Focus changes switch the main UI in and out of NPC mode.
 * The job buttons and the talk button lead into job windows, shops or talk boxes. Talk box open
 * and close callbacks hide or restore the HUD and the closeup camera. A job runs from OpenNpcJob,
 * which sets JobInfo.Working, to _CloseNpcJob, which clears it and shows the job's end talk; the
 * flag blocks reopening a running job and lets closeNpcJob find it. Most handlers read the focused
 * NPC from NpcManager and stop when it fails Ref.check.
 */
namespace PO.Logic
{

using System;
using System.Collections.Generic;
using PO.UI;
using PO;

///////////////////////////////////////////////////////////////////////////////////////////////////
public static class NPC
{
	///////////////////////////////////////////////////////////////////////////////////////////////////
	// 준비
	public static void prepare()
	{
		// Until this runs, presses on the job buttons are not connected to _NpcJobButtonCallback,
		// which receives the pressed button's index.
		WigNpcJobController.JobButtonCallback = _NpcJobButtonCallback;
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////
	// 이벤트, 콜백 처리

	// focus 가 변경된 경우 ui 채널 외부에서 호출된다.
	public static void NpcFocusOnHero(NpcRef npc)
	{
		WigMainController ui = SingletonMB<World>.Instance.getMainUI().WigMainController;

		// A null or invalid reference means focus was lost, so the UI leaves NPC mode.
		if (Ref.check(npc) == false)
		{
			ui.ExitNpc();
			return ;
		}

		// A focused NPC that offers no interaction also drops NPC mode, so job buttons appear only
		// for interaction NPCs.
		if (npc.get().IsInteractionNpc() == false)
		{
			ui.ExitNpc();
			return ;
		}

		ui.EnterNpc();
		// The buttons are rebuilt from the focused NPC's job list, passed together with the
		// current hero's level.
		SingletonMB<World>.Instance.getMainUI().WigNpcJobController.SetJobButtons(npc.get().GetJobInfoList(), Singleton<PO.Account>.Instance.CurrentHeroData.Level);
	}

	public static void closeNpcJob()
	{
		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
			return;

		PO.UI.WorldMainUI ui_main = SingletonMB<World>.Instance.getMainUI();
		HeroRef hero = SingletonMB<World>.Instance.getMainHero();

		// Find returns the first job with Working set, or null when no job is running, in which
		// case nothing is closed.
		JobInfo target = Singleton<NpcManager>.Instance.FocusedNpc.get().GetJobInfoList().Find((v)=>{ return v.Working == true; });
		if (target != null)
		{
			_CloseNpcJob(target);
		}
	}

	private static void _NpcJobButtonCallback(int index)
	{
		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
			return;

		HeroRef hero = SingletonMB<World>.Instance.getMainHero();

		JobInfo info = Singleton<NpcManager>.Instance.FocusedNpc.get().GetJobInfo(index);
		// An index with no job info ends the handler without any effect.
		if (info == null)
			return;
		// When the NPC's condition for this job is not met, the job's DisableTalkID talk plays
		// instead and the NPC is still made the hero's main target.
		if ( Singleton<NpcManager>.Instance.FocusedNpc.get().IsEnabledJob(info) == false )
		{
			// 조건이 만족하지 않으면 대화 시작. 중단 시킴.
			SingletonMB<TalkBoxManager>.Instance.Show(info.DisableTalkID, Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());
			hero.get().setMainTargetUnit(Singleton<NpcManager>.Instance.FocusedNpc.asUnit(), false, true);
			return;
		}

		// Shops are refused during battle with a system message; otherwise the PopupShop window,
		// if it exists, gets UniqueID 10 before the shop opens.
		if (info.JobType == PParam3.PParamData_One.JobType.JT_Shop)
		{
			// 상점에 경우 전투중에는 상점을 열 수 없다.
			if (hero.get().getBattleStance() == BattleStance.Battle)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(14949);
				return;
			}
            
			WindowManager window_mgr = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
			if (window_mgr != null)
			{
				WindowBase window_base = window_mgr.GetWindow(WinID.PopupShop);
				if (window_base != null)
				{
					window_base.UniqueID = 10;
				}
			}
		}

		// OpenNpcJob does the per-type dispatch and marks the job as working; the NPC becomes the
		// main target after either path.
		OpenNpcJob(info);
		hero.get().setMainTargetUnit(Singleton<NpcManager>.Instance.FocusedNpc.asUnit(), false, true);
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////

	public static void TalkBoxOpenedCallback(TalkInfo info)
	{
		// HUD hiding and the movement stop happen only on a talk's first box, so later boxes of
		// the same conversation leave that state alone.
		if (info.IsStartTalk == true)
		{
			if (info.BoxType == eTalkBoxType.Quest)
			{
				// Quest talks close the camera in on the speaking unit, taken from UnitIDX, with a
				// 0.2 right offset and the UI hidden, but without a fading cover.
				_npcCloseup(Singleton<UnitManager>.Instance.getUnit(info.UnitIDX).asNpc(), true, 0.2f, null);

				SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
				Singleton<HeroController>.Instance.ForceStop();
			}
			else if (info.BoxType == eTalkBoxType.Portrait)
			{
				// Portrait talks hide the HUD without any camera change, then stop auto play and
				// the hero like the other types.
				_HideUIByTalk(false);

				SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
				Singleton<HeroController>.Instance.ForceStop();
			}
			else if (info.BoxType == eTalkBoxType.Model)
			{
				// 주인공 조작만 비활성화, 카메라 컨트럴은 정상 상태
				_HideUIByTalk(true);

				SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
				Singleton<HeroController>.Instance.ForceStop();
			}
		}

		// Quest accept and complete checks run on every opened box, whatever its type or position
		// in the talk.
		Quest.QuestAcceptAndComplete(info);
	}

	public static void TalkBoxClosedCallback(TalkInfo info)
	{
		// A change of box type ends the presentation only outside a cutscene group, so cutscene
		// talks keep the closeup or hidden HUD across type changes.
		bool not_same = (info.NextBoxTypeIsNotSame == true) && (info.IsCutSceneGroup == false);
		// Undoes, per box type, what TalkBoxOpenedCallback set up, on the last box, a forced close
		// or a qualifying type change.
		if ((info.IsLastTalk == true) || (info.IsForceClosed == true) || (not_same == true))
		{
			if (info.BoxType == eTalkBoxType.Quest)
			{
				_resetNpcCloseup(null);
			}
			else if (info.BoxType == eTalkBoxType.Portrait)
			{
				Singleton<HeroController>.Instance.enable(false);
				_ShowUIByTalk();
			}
			else if (info.BoxType == eTalkBoxType.Model)
			{
				Singleton<HeroController>.Instance.enable(false);
				_ShowUIByTalk();
			}
		}

		if ( info.IsLastTalk == true )
		{
			// The end-of-talk popup is requested only for a real last box, not for a forced close
			// or a type change, keyed by the talk's ID.
			Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_EndTalk, info.TalkID);
		}

		Quest.QuestAcceptAndComplete(info);
	}
	/*------------------------------------------------------------------------------------*/
	public static void NpcTalkButtonCallback()
	{
		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
			return;

		WorldMainUI ui_main = SingletonMB<World>.Instance.getMainUI();
		HeroRef hero = SingletonMB<World>.Instance.getMainHero();

		if (Singleton<NpcManager>.Instance.FocusedNpc.get().IsInteractionNpc() == false)
		{
			return;
		}

		WindowManager window_mgr = ui_main.GetWindowManager();

		// QuestInfo, NpcQuestList 창에서는 quest 상태를 갱신하지 않는다.
		if (window_mgr.IsActiveWindow(WinID.QuestInfo) == true || window_mgr.IsActiveWindow(WinID.NpcQuestList) == true)
		{
			// In this case the base talk is shown and the early return also skips making the NPC
			// the hero's target.
			SingletonMB<TalkBoxManager>.Instance.Show(Singleton<NpcManager>.Instance.FocusedNpc.get().GetBaseTalkID(), Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());
			return;
		}
		else
		{
			// One quest tied to this NPC's PParam ID is looked up; its state selects the
			// completion talk, the start talk or the plain talk.
			QuestBase quest = Singleton<PO.Account>.Instance.QuestContainer.FindNpcQuestOne(Singleton<NpcManager>.Instance.FocusedNpc.get().GetPParamID(), true);

			// 퀘스트가 있는 npc
			if (quest != null && quest.GetState() == QuestState.Achieve)
			{
				// 퀘스트 달성완료 상태
				Singleton<PO.Account>.Instance.QuestContainer.PlayOrHoldQuest(quest.GetSimpleInfo(), QuestState.Achieve, delegate
				{
					// A null result from Show means no talk box was produced, so the quest held by
					// PlayOrHoldQuest is released instead of staying held.
					if (SingletonMB<TalkBoxManager>.Instance.Show(quest.GetCompleteTalkID(), Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle(), quest.GetSimpleInfo()) == null)
					{
						Singleton<PO.Account>.Instance.QuestContainer.ReleaseHoldingQuest(quest.GetSimpleInfo());
					}
				});
			}
			else if (quest != null && quest.GetState() == QuestState.Ready)
			{
				// 퀘스트 수령 상태
				Singleton<PO.Account>.Instance.QuestContainer.PlayOrHoldQuest(quest.GetSimpleInfo(), QuestState.Ready, delegate
				{
					// Same pattern as the completion branch, using the quest's start talk for a
					// quest that is ready to accept.
					if (SingletonMB<TalkBoxManager>.Instance.Show(quest.GetStartTalkID(), Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle(), quest.GetSimpleInfo()) == null)
					{
						Singleton<PO.Account>.Instance.QuestContainer.ReleaseHoldingQuest(quest.GetSimpleInfo());
					}
				});
			}
			else
			{
				// 그 외의 일반 대화 출력
				SingletonMB<TalkBoxManager>.Instance.Show(Singleton<NpcManager>.Instance.FocusedNpc.get().GetBaseTalkID(), Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());

				// NPC 의 퀘스트 리스팅 처리
				List<QuestBase> npcQuestList = Singleton<PO.Account>.Instance.QuestContainer.GetNpcQuestList(Singleton<NpcManager>.Instance.FocusedNpc.get().GetPParamID());
				// The quest list window opens over the base talk only when the NPC has at least
				// one quest; an empty list leaves just the talk.
				if (npcQuestList.Count > 0)
				{
					WinNpcQuestList winQuestList = ui_main.GetWindow<WinNpcQuestList>(WinID.NpcQuestList);
					winQuestList.Open(npcQuestList, Singleton<NpcManager>.Instance.FocusedNpc.get().Name);
				}
			}
		}

		hero.get().setMainTargetUnit(Singleton<NpcManager>.Instance.FocusedNpc.asUnit(), false, true);
	}

	///////////////////////////////////////////////////////////////////////////////////////////////////

	public static void OpenNpcJob(JobInfo info)
	{
		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
			return;
		// A job already marked Working is not started again, so a repeated press does not open a
		// second window.
		if (info.Working == true)
			return;

		WorldMainUI ui_main = SingletonMB<World>.Instance.getMainUI();

		// Working is set before dispatch; the mount and battle refusals below reset it, and opened
		// windows clear it later through _CloseNpcJob.
		info.Working = true;

		switch (info.JobType)
		{
			case PParam3.PParamData_One.JobType.JT_Shop:
			case PParam3.PParamData_One.JobType.JT_OutLawShop_01:
			case PParam3.PParamData_One.JobType.JT_OutLawShop_02:
			case PParam3.PParamData_One.JobType.JT_OutLawShop_03:
			case PParam3.PParamData_One.JobType.JT_OutLawShop_04:
			{
				// With Closeup, the screen fades, the camera closes in and the shop opens under
				// the cover, then the start talk plays after the fade; closing the shop ends the
				// job.
				if (info.Closeup == true)
				{
					_npcCloseupWithFadingCover(Singleton<NpcManager>.Instance.FocusedNpc, true, 0.4f,
						delegate
						{
							Shop.OpenShop((int)info.ShopBaseID, 0, -1, false, true, WinID.NONE, 0, delegate (PO.UI.WindowBase x) { _CloseNpcJob(info); });
						},
						delegate
						{
							SingletonMB<TalkBoxManager>.Instance.Show(info.StartTalkID, Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());
						}
					);
				}
				else
				{
					// Without closeup the popup shop opens directly and no start talk plays; its
					// close callback still ends the job.
					Shop.OpenPopupShop((int)info.ShopBaseID, 0, -1, false, true, WinID.NONE, 0, delegate (PO.UI.WindowBase x) { _CloseNpcJob(info); });
				}
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Dragonfootman:
			{
				// With the hero's ride mode Off, only a notice box appears and the job is released
				// without opening anything.
				if (SingletonMB<World>.Instance.getMainHero().get().GetRideMode() == UnitState.RideMode.Off)
				{
					SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_UNMOUNT_FIRST, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					info.Working = false;
				}
				else
				{
					HeroRef hero = SingletonMB<World>.Instance.getMainHero();
					// In battle a system message replaces the window; out of battle the flight
					// window opens only while HP is above zero, and closing it ends the job.
					if (hero.get().getBattleStance() != BattleStance.Battle)
					{
						//전투 모드가 아닐 때
						if (hero.get().getHP() > 0)
						{
							//살아 있을 때
							WinCityFlight win = ui_main.GetWindow<WinCityFlight>(WinID.CityFlight);
							win.Open(WinID.NONE, true, 0);
							win.addCloseCallback(delegate (WindowBase x) { _CloseNpcJob(info); });
						}
					}
					else
					{
						//전투 모드
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(14949);
						info.Working = false;
					}
				}
			}
			break;

			case PParam3.PParamData_One.JobType.JT_GuildRaid:
			{
				// The raid boss window also gets GuildTerritory.RefreshRaidBossWindow as its open
				// callback, besides the close hook that ends the job.
				_OpenJobWindow(info, WinID.GuildRaidBoss, GuildTerritory.RefreshRaidBossWindow);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_WareHouse:
			{
				// Menu-hosted windows end the job as soon as the menu opens, so the end talk
				// follows at once rather than on window close.
				_OpenJobWindow_WithMenu(info, WinID.WareHouse);
			}	
			break;

			case PParam3.PParamData_One.JobType.JT_Alliance:
			{
				_OpenJobWindow_WithMenu(info, WinID.Alliance);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Smithy:
			{
				_OpenJobWindow_WithMenu(info, WinID.ItemWork);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Skill:
			{
				_OpenJobWindow_WithMenu(info, WinID.Skill);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Achievement:
			{
				_OpenJobWindow_WithMenu(info, WinID.Achievement);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Title:
			{
				_OpenJobWindow_WithMenu(info, WinID.Title);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Ride:
			{
				_OpenJobWindow_WithMenu(info, WinID.Ride);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Mail:
			{
				_OpenJobWindow_WithMenu(info, WinID.Mail);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_RVR:
			{
				_OpenJobWindow_WithMenu(info, WinID.DungeonSelectChallenge);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Guild:
			{
				_OpenJobWindow_WithMenu(info, WinID.Guild);
			}
			break;

			case PParam3.PParamData_One.JobType.JT_Relic:
			{
				_OpenJobWindow_WithMenu(info, WinID.Relic);
			}
			break;
		}
	}

	private static void _OpenJobWindow_WithMenu(JobInfo info, WinID openWinId)
	{
		// Modes without a WigMainMenu widget only log an error here.
		WigMainMenu menu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
		if (menu != null)
		{
			menu.OpenMainMenu(openWinId);
			_CloseNpcJob(info);
		}
		else
		{
			Logger.error("WigMainMenu 위젯이없는 모드인데 잡기능으로 메뉴UI 오픈하려함, {0}/{1}", info.JobType, openWinId);
		}
	}

	/// <summary>
	/// UI창 오픈 성공시 잡 종료 시점
	/// </summary>
	private static void _OpenJobWindow(JobInfo info, WinID openWinId, Action<WindowBase> openCallback)
	{
		// Both callbacks are attached before Open is called; the close callback is what ends the
		// job and shows its end talk.
		WindowBase win = SingletonMB<World>.Instance.getMainUI().GetWindow(openWinId);
		win.addOpenCallback(openCallback);
		win.addCloseCallback(delegate (WindowBase v) { _CloseNpcJob(info); });
		win.Open(WinID.NONE, true, 0);
	}

	/// <summary>
	/// 잡 실행 후 모든 처리가 완료시점
	/// </summary>
	private static void _CloseNpcJob(JobInfo info)
	{
		// With focus lost the flag is still cleared, but no talk is shown because there is no NPC
		// handle to speak through.
		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
		{
			info.Working = false;
			return ;
		}

		// A job that is not working returns here, so repeated close callbacks for one job show the
		// end talk only once.
		if ( info.Working == false )
			return ;

		info.Working = false;

		if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc) == false)
			return;

		// Closeup jobs fade out, restore the hero camera and HUD under the cover, then play the
		// end talk after the fade.
		if (info.Closeup == true)
		{
			_resetNpcCloseupWithFadingCover(null, delegate
			{
				SingletonMB<TalkBoxManager>.Instance.Show(info.EndTalkID, Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());
			});
		}
		else
		{
			SingletonMB<TalkBoxManager>.Instance.Show(info.EndTalkID, Singleton<NpcManager>.Instance.FocusedNpc.get().getHandle());
		}
	}

	static void _npcCloseup(NpcRef npc, bool hide_ui, float right_offset, Action fadein_callback)
	{
		if (hide_ui == true)
			_HideUIByTalk(true);

		// The camera enters NPC mode before the data lookup; a missing NPC entry is logged and the
		// positioning, rotation and fadein_callback are skipped.
		SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, CameraMode.Npc);

		PParam3.PParamData_One.Data_Npc pparam_npc = PParam.Instance.GetData_Npc(npc.get().PParamID);
		if (pparam_npc == null)
		{
			Logger.error("NpcCloseup 기능을 사용해야 하는데 타겟인 NpcID : {0} 를 피파람 데이터에서 찾을 수 없다.", npc.get().PParamID);
			return;
		}

		// The look point is the NPC position raised by CameraCloseupHeight times
		// Constants.DIVIDE_VALUE, then moved by right_offset times the negated original right
		// vector; with 0.2 it shifts 0.2 of that vector toward the NPC's left.
		UnityEngine.Vector3 unit = npc.get().getPosition() + (UnityEngine.Vector3.up * pparam_npc.CameraCloseupHeight * Constants.DIVIDE_VALUE);
		UnityEngine.Vector3 offset = (npc.get().GetOriginRight() * -1.0f) * right_offset;
		SingletonMB<CameraAnchor>.Instance.setFollowTarget(unit + offset, false);
		// Facing opposite the NPC's original direction points the camera back at the NPC's front.
		SingletonMB<CameraAnchor>.Instance.setDirection(npc.get().GetOriginDirection() * -1.0f, 0f, true);

		// The NPC is turned toward the camera transform; _resetNpcCloseup clears this by passing
		// nulls.
		Singleton<NpcManager>.Instance.RotationByForceTarget(npc, SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform);

		if (fadein_callback != null)
			fadein_callback();
	}

	static void _npcCloseupWithFadingCover(NpcRef npc, bool hide_ui, float right_offset, Action fadein_callback, Action fadout_callback)
	{
		// The closeup runs inside the show-cover callback, so the camera jump happens while the
		// screen is covered; the cover then hides over 0.25 and fadout_callback is passed to that
		// hide.
		Singleton<PO.UI.Manager>.Instance.ShowFadingCover(false, 0.25f, delegate
		{
			_npcCloseup(npc, hide_ui, right_offset, fadein_callback);
			Singleton<PO.UI.Manager>.Instance.HideFadingCover(0.25f, fadout_callback);
		});
	}

	static void _resetNpcCloseup(Action fadein_callback)
	{
		HeroRef hero = SingletonMB<World>.Instance.getMainHero();

		// Restores the camera mode held before the closeup, then follows, focuses and faces the
		// main hero.
		SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
		SingletonMB<CameraAnchor>.Instance.setFollowTarget(hero, true);
		SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(hero.get());
		SingletonMB<CameraAnchor>.Instance.setDirection(hero.get().getDirection(), 0f, true);

		Singleton<HeroController>.Instance.enable(false);
		_ShowUIByTalk();

		Singleton<NpcManager>.Instance.RotationByForceTarget(null, null);

		if (fadein_callback != null)
			fadein_callback();
	}

	static void _resetNpcCloseupWithFadingCover(Action fadein_callback, Action fadeout_callback)
	{
		Singleton<PO.UI.Manager>.Instance.ShowFadingCover(false, 0.25f, delegate
		{
			_resetNpcCloseup(fadein_callback);
			Singleton<PO.UI.Manager>.Instance.HideFadingCover(0.25f, fadeout_callback);
		});
	}

	static void _HideUIByTalk(bool shieldAlphaToZero)
	{
		// ui dark 상용이 아니라 ui 들을 깜빡이는 경우 ui 시스템에게 명령
		if (Singleton<Manager>.Instance != null)
		{
			// Each UI singleton is null-checked before use, so this can run while parts of the UI
			// do not exist.
			Singleton<Manager>.Instance.UnitLabelManager.HideAll();
			Singleton<Manager>.Instance.QuestMarkManager.HideAll();
			Singleton<Manager>.Instance.SimpleTargetManager.Clear(true);
			Singleton<Manager>.Instance.UIBase.Hide();
			Singleton<Manager>.Instance.RefreshShieldHelper(null);
		}

		if (SingletonMB<TalkBoxManager>.Instance != null)
		{
			// Bubble and mini-portrait talk boxes are closed immediately, leaving only the main
			// talk box types.
			SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Bubble, false);
			SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.MiniPortrait, false);
		}

		if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.getMainUI() != null)
		{
			if (SingletonMB<World>.Instance.getMainUI().GetWindowManager() != null)
				SingletonMB<World>.Instance.getMainUI().GetWindowManager().CloseWindowAll(WinID.PowerSave);
			// Item and potion detail tooltips on the middle layer are destroyed rather than
			// hidden.
			SingletonMB<World>.Instance.getMainUI().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, ""); //tooltip
			SingletonMB<World>.Instance.getMainUI().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, ""); //tooltip
		}
	}

	static void _ShowUIByTalk()
	{
		// ui dark 상용이 아니라 ui 들을 깜빡이는 경우 ui 시스템에게 명령
		if (Singleton<Manager>.Instance != null)
		{
			// Reverses _HideUIByTalk for labels, quest marks, target markers and the base UI;
			// closed windows and destroyed tooltips are not brought back.
			Singleton<Manager>.Instance.UnitLabelManager.ShowAll();
			Singleton<Manager>.Instance.QuestMarkManager.ShowAll();
			Singleton<Manager>.Instance.SimpleTargetManager.Show();
			Singleton<Manager>.Instance.HideShield();
			Singleton<Manager>.Instance.UIBase.Show();
		}
	}
}

} // namespace PO.Logic
