/*
 * Runs the mail window. Three tabs pick a MailType, and the public Add methods fill the reuse
 * grids with cell data that carry mail indexes for each MailSlot to look up. Switching tabs or
 * closing the window destroys the row objects and clears all three grids before anything new is
 * shown. RefreshRemainCount, UIRefresh, ButtonEnable and the badge setters update the rest of the
 * window from outside.
 */
namespace PO.UI
{
	using Shared;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class WinMail : WindowBase
	{
		//---------------- Unity Inspector에서 할당 필요 ----------------
		[SerializeField]
		GameObject TabPersonal;

		[SerializeField]
		GameObject TabAccount;

		[SerializeField]
		GameObject TabServer;

		[SerializeField]
		GameObject ReceiveAllMailButton;

		[SerializeField]
		BadgeItem BadgePersonal;

		[SerializeField]
		BadgeItem BadgeAccount;

		[SerializeField]
		BadgeItem BadgeServer;

		[SerializeField]
		UIReuseGrid MailSlotGrid;

		[SerializeField]
		UIReuseGrid AdvertiseMailSlotGrid;

		[SerializeField]
		UIReuseGrid WithAdMailSlotGrid;

		[SerializeField]
		GameObject WithAdvertiseMailData;

		[SerializeField]
		GameObject WithoutAdvertiseMailData;

		[SerializeField]
		GameObject TextEmpty;

		[SerializeField]
		UILabel LabelCount;
		//-------------------------------------------------------------
		public MailType CurrentTab => this._current_Tab;

		ButtonHandler AllReceiveButton;

		MailType _current_Tab;

		const float TEXT_EMPTY_NORMAL_Y_POS = -18f;

		const float TEXT_EMPTY_ADVERTIS_EXIST_Y_POS = -50f;

		public WinMail()
			: base(WinID.Mail, PO.UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			// Each tab button only calls SelectTab with its MailType; UseTab gives it the tab look
			// using the named sprite and label.
			ButtonHandler.Click(TabPersonal, delegate
			{
				SelectTab(MailType.Hero);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(TabAccount, delegate
			{
				SelectTab(MailType.Account);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(TabServer, delegate
			{
				SelectTab(MailType.Server);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			this.AllReceiveButton = ButtonHandler.Click(this.ReceiveAllMailButton, delegate
			{
				this.OnTouchAllReceiveButton();
			});
			TextEmpty.SetActive(false);
			LabelCount.text = "";
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();
			Logic.Mail.OpenWinMail();
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();

			// Marks the mail window closed on Logic.Mail, removes every row, then refreshes the
			// item quickslot widget if the main UI has one.
			Logic.Mail.OpenMailWindow = false;
			_UnloadCellTexture();
			ClearAllCell();
			WigItemQuickslot widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
			if (widget != null)
			{
				widget.RefreshIconAndStack();
			}
		}

		void SelectTab(MailType tab)
		{
			// Selecting the tab already shown does nothing. Otherwise _current_Tab is updated
			// first, so CurrentTab already returns the new tab when Logic.Mail.RefreshUI runs
			// after the grids are emptied.
			if (this._current_Tab == tab)
			{
				return;
			}
			this._current_Tab = tab;
			_UnloadCellTexture();
			ClearAllCell();
			Logic.Mail.RefreshUI();
		}

		public void AddMailList(List<PO.MailData> mailData)
		{
			// Each cell keeps its list position in Index and the MailIdx that MailSlot.UpdateData
			// uses to find the mail. Cells are added without a refresh, and the grid is updated
			// once after the loop.
			for (int i = 0; i < mailData.Count; i++)
			{
				MailCellData Data = new MailCellData();
				Data.Index = i;
				Data.MailIndex = mailData[i].MailIdx;
				MailSlotGrid.AddItem(Data, false);
			}
			MailSlotGrid.UpdateAllCellData(false);
			TextEmpty.SetActive(mailData.Count == 0);
			this.RefreshRemainCount();
		}

		public void AddServerMailList(List<PO.ServerMailData> mailData)
		{
			for (int i = 0; i < mailData.Count; i++)
			{
				MailCellData Data = new MailCellData();
				Data.Index = i;
				Data.MailIndex = mailData[i].MailIdx;
				// Marks the cells so that each MailSlot reads from the server mail container.
				Data.isServerMail = true;
				MailSlotGrid.AddItem(Data, false);
			}
			MailSlotGrid.UpdateAllCellData(false);
			TextEmpty.SetActive(mailData.Count == 0);
			this.RefreshRemainCount();
		}

		public void AddAdvertiseMailList(List<AdvertiseMailData> AdMailData, List<PO.MailData> mailData)
		{
			for (int i = 0; i < AdMailData.Count; i++)
			{
				AdvertiseMailCellData Data = new AdvertiseMailCellData();
				Data.Index = i;
				Data.advertisPparamID = AdMailData[i].PostInfoPParamID;
				AdvertiseMailSlotGrid.AddItem(Data, false);
			}
			AdvertiseMailSlotGrid.UpdateAllCellData(false);

			// Personal mail shown alongside ads goes into its own grid. The empty text depends
			// only on this list, not on the ad list.
			for (int i = 0; i < mailData.Count; i++)
			{
				MailCellData Data = new MailCellData();
				Data.Index = i;
				Data.MailIndex = mailData[i].MailIdx;
				WithAdMailSlotGrid.AddItem(Data, false);
			}
			WithAdMailSlotGrid.UpdateAllCellData(false);
			TextEmpty.SetActive(mailData.Count == 0);
			this.RefreshRemainCount();
		}

		public void RefreshRemainCount()
		{
			int totalCount = 0;
			// Tabs other than the three listed leave the count at 0.
			switch (this._current_Tab)
			{
				case MailType.Hero:
					totalCount = Singleton<Account>.Instance.MailContainer.HeroTotalCount;
					break;
				case MailType.Account:
					totalCount = Singleton<Account>.Instance.MailContainer.AccountTotalCount;
					break;
				case MailType.Server:
					totalCount = Singleton<Account>.Instance.MailContainer.ServerTotalCount;
					break;
			}
			LabelCount.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POST_DESC_KEEP_GUIDE, new object[]
			{
				totalCount
			});
		}

		public void ClearAllCell()
		{
			this.MailSlotGrid.RemoveCellAll();
			this.MailSlotGrid.InitData(null);
			this.MailSlotGrid.ClearItem(true);

			this.AdvertiseMailSlotGrid.RemoveCellAll();
			this.AdvertiseMailSlotGrid.InitData(null);
			this.AdvertiseMailSlotGrid.ClearItem(true);

			this.WithAdMailSlotGrid.RemoveCellAll();
			this.WithAdMailSlotGrid.InitData(null);
			this.WithAdMailSlotGrid.ClearItem(true);
		}

		void OnTouchAllReceiveButton()
		{
			Logic.Mail.Mail_Recv_ActionID = 754656;
			Logic.Mail.ReqReceiveMail_All(this.CurrentTab);
		}

		public void ButtonEnable(bool value)
		{
			this.AllReceiveButton.IsEnabled = value;
			this.AllReceiveButton.IsDisableColor = !value;
			// The label and sprite colors follow IsEnabled as it was just set.
			Utility.SetColorAtButtonSpriteAndLabel(ReceiveAllMailButton, this.AllReceiveButton.IsEnabled, true, "button_1_3", "button_1_2");
		}

		private void _UnloadCellTexture()
		{
			// Only rows under MailSlotGrid are visited. Each row has its texture unloaded and its
			// GameObject destroyed, so the grid must be cleared afterwards, as SelectTab and
			// OnCloseWindow do.
			foreach (Transform transform in MailSlotGrid.transform)
			{
				MailSlot ms = transform.GetComponent<MailSlot>();
				if (ms != null)
				{
					ms.UnloadTexture();
				}
				UnityEngine.Object.Destroy(ms.gameObject);
			}
		}

		public void UIRefresh()
		{
			// If any ad cell exists, the ad layout is shown and the empty text moves to -50, the
			// value of TEXT_EMPTY_ADVERTIS_EXIST_Y_POS. Otherwise the plain layout is shown with
			// -18, the value of TEXT_EMPTY_NORMAL_Y_POS.
			if (this.AdvertiseMailSlotGrid.GetAllCellData().Count > 0)
			{
				this.WithAdvertiseMailData.SetActive(true);
				this.WithoutAdvertiseMailData.SetActive(false);
				this.TextEmpty.gameObject.transform.SetLocalPositionY(-50f);
				return;
			}
			this.WithAdvertiseMailData.SetActive(false);
			this.WithoutAdvertiseMailData.SetActive(true);
			this.TextEmpty.gameObject.transform.SetLocalPositionY(-18f);
		}

		public void SetBadgePersonal(BadgeState state)
		{
			// Badges may be left unassigned in the Inspector, so each setter skips a missing one.
			if (BadgePersonal != null)
			{
				BadgePersonal.SetBadge(state);
			}
		}

		public void SetBadgeAccount(BadgeState state)
		{
			if (BadgeAccount != null)
			{
				BadgeAccount.SetBadge(state);
			}
		}

		public void SetBadgeServerMail(BadgeState state)
		{
			if (BadgeServer != null)
			{
				BadgeServer.SetBadge(state);
			}
		}
	}
}
