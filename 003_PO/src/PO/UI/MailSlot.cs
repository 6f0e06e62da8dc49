/*
 * Draws one reusable mail row for either a personal mail or a server mail, chosen by the
 * isServerMail flag of the bound cell data. UpdateData looks the mail up in the account's
 * MailContainer and calls _setInfo, which fills the title, message, first-reward slot, button
 * state and remaining time. Each late update counts down unreceived mail and switches the row to
 * the expired look once its time runs out. Touching the receive button sends a request through
 * Logic.Mail and redraws the row in the request's callback. Touching the reward slot or the
 * extra-rewards marker opens a preview of the rewards.
 */
namespace PO.UI
{
	using System;
	using PO;
	using UnityEngine;

	/// <summary>
	/// Most methods choose between _mailData and _serverMailData with
	/// _refMailCellData.isServerMail, so UpdateData must have bound a mail before any of them runs.
	/// </summary>
	public class MailSlot : UIReuseScrollViewCell
	{
		//---------------- Unity Inspector에서 할당 필요 ----------------
		[SerializeField]
		private UITexture LetterIconTexture;

		[SerializeField]
		private UILabel MailTypeLabel;

		[SerializeField]
		private UILabel CostInfoLabel;

		[SerializeField]
		private UILabel RemainTimeLabel;

		[SerializeField]
		private Transform CostSlotTr;

		[SerializeField]
		private GameObject MoreObj;

		[SerializeField]
		private UILabel MoreLabel;

		[SerializeField]
		private GameObject ReceiveButton;

		[SerializeField]
		private UILabel ButtonLabel;

		[SerializeField]
		private GameObject Dim;
		//-------------------------------------------------------------
		ButtonHandler ReceiveBtn;

		MailCellData _refMailCellData;

		MailData _mailData;

		ServerMailData _serverMailData;

		ItemSlot _costSlot;

		/// <summary>
		/// True for mail with no time limit; such mail shows a fixed label instead of a countdown
		/// and is not switched to the expired state by lateUpdate.
		/// </summary>
		bool _noRetention;

		/// <summary>
		/// _isOpen marks a received mail and _timeOver an expired one; both are first set from the
		/// mail's RemoveReason in UpdateData.
		/// </summary>
		bool _isOpen;

		/// <summary>
		/// Set by lateUpdate when the countdown reaches zero, which also keeps it from redrawing
		/// the row again on later frames.
		/// </summary>
		bool _timeOver;

		string _letterTex = string.Empty;

		/// <summary>
		/// Selects the LateUpdate update type in the base cell, matching the lateUpdate override
		/// below.
		/// </summary>
		public MailSlot()
			: base(UpdateType.LateUpdate)
		{
		}

		public void Awake()
		{
			this._costSlot = ItemHelper.CreateItemSlot(this.CostSlotTr, 0.7f);
			this._costSlot.SetCallbackWhenTouch(delegate (ItemSlot e)
			{
				this.ShowCostInfo();
			});
			this.ReceiveBtn = ButtonHandler.Click(this.ReceiveButton, delegate (ButtonHandler e)
			{
				this.OnTouchReceiveButton();
			});
			var moreBtn = ButtonHandler.Click(this.MoreObj, delegate (ButtonHandler e)
			{
				this.ShowCostInfo();
			});
			moreBtn.UseOffset = false;
			// The dimming overlay starts hidden; _setState turns it on for received or expired
			// mail.
			this.Dim.SetActive(false);
		}

		public override void lateUpdate(float elapsed_time)
		{
			// Nothing is counted for an unbound row or for a mail already received.
			if (this._refMailCellData != null && !this._isOpen)
			{
				// While time remains, only the label is refreshed, on every frame.
				if ((this._refMailCellData.isServerMail ? this._serverMailData.Data.RemainTime : this._mailData.Data.RemainTime) > 0)
				{
					this._setRemainTimeLabel();
					return;
				}
				// At zero, mail with no time limit is left as it is; other mail is marked expired
				// once, redrawn through _setInfo, and the mail badge and buttons are refreshed.
				if (!this._timeOver)
				{
					if (this._noRetention)
					{
						return;
					}
					this._timeOver = true;
					this._setInfo();
					Logic.Mail.RefreshBadgeAndButton(false);
				}
			}
		}

		/// <summary>
		/// Personal mail is checked before server mail. More than one reward opens a
		/// ShopPreviewPackage titled from the PostInfo row, with the opened or unopened icon
		/// depending on _isOpen, and adds each reward after converting it to its CurrencyType. A
		/// single reward opens the simple view for Rewards[0], so the reward list must not be
		/// empty.
		/// </summary>
		private void ShowCostInfo()
		{
			if (this._mailData == null && this._serverMailData == null)
			{
				return;
			}
			if (this._mailData != null)
			{
				if (this._mailData.Data.Rewards.Count > 1)
				{
					PParam3.PParamData_One.Data_PostInfo data_PostInfo = PParam.Instance.GetData_PostInfo(this._mailData.Data.PostInfoPParamID);
					ShopPreviewPackage shopPreviewPackage = SingletonMB<World>.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE, 0, "");
					string pathKey = this._isOpen ? data_PostInfo.Icon_O : data_PostInfo.Icon_N;
					shopPreviewPackage.gameObject.SetActive(true);
					shopPreviewPackage.Init(pathKey, StringTable.GetString(data_PostInfo.PostTitle), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_TOOLTIP_NOTICE));
					for (int i = 0; i < this._mailData.Data.Rewards.Count; i++)
					{
						CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)this._mailData.Data.Rewards[i].Type, this._mailData.Data.Rewards[i].Param);
						shopPreviewPackage.AddContentsProduct(currencyType, this._mailData.Data.Rewards[i].Type, this._mailData.Data.Rewards[i].Param, this._mailData.Data.Rewards[i].Amount);
					}
					return;
				}
				ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)this._mailData.Data.Rewards[0].Type, this._mailData.Data.Rewards[0].Param), this._mailData.Data.Rewards[0].Param, this._mailData.Data.Rewards[0].Amount, true, WinID.Mail, 955, null);
				return;
			}
			else
			{
				// Same layout as the personal branch above, reading _serverMailData instead.
				if (this._serverMailData != null)
				{
					if (this._serverMailData.Data.Rewards.Count > 1)
					{
						PParam3.PParamData_One.Data_PostInfo data_PostInfo = PParam.Instance.GetData_PostInfo(this._serverMailData.Data.PostInfoPParamID);
						ShopPreviewPackage shopPreviewPackage = SingletonMB<World>.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE, 0, "");
						string pathKey = this._isOpen ? data_PostInfo.Icon_O : data_PostInfo.Icon_N;
						shopPreviewPackage.gameObject.SetActive(true);
						shopPreviewPackage.Init(pathKey, StringTable.GetString(data_PostInfo.PostTitle), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_TOOLTIP_NOTICE));
						for (int i = 0; i < this._serverMailData.Data.Rewards.Count; i++)
						{
							CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)this._serverMailData.Data.Rewards[i].Type, this._serverMailData.Data.Rewards[i].Param);
							shopPreviewPackage.AddContentsProduct(currencyType, this._serverMailData.Data.Rewards[i].Type, this._serverMailData.Data.Rewards[i].Param, this._serverMailData.Data.Rewards[i].Amount);
						}
						return;
					}
					ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)this._serverMailData.Data.Rewards[0].Type, this._serverMailData.Data.Rewards[0].Param), this._serverMailData.Data.Rewards[0].Param, this._serverMailData.Data.Rewards[0].Amount, true, WinID.Mail, 955, null);
				}
				return;
			}
		}

		private void OnTouchReceiveButton()
		{
			// Only unreceived mail sends a request. The row changes only inside the callback given
			// to the request, where it is marked received, a sound plays, and _setState and
			// _setRemainTimeLabel switch to the received look and hide the countdown.
			if (this._isOpen)
			{
				return;
			}
			Logic.Mail.Mail_Recv_ActionID = (this._refMailCellData.isServerMail ? this._serverMailData.Action_ID : this._mailData.Action_ID);
			if (this._refMailCellData.isServerMail)
			{
				Logic.Mail.ReqReceiveServerMail(this._serverMailData.MailIdx, delegate
				{
					this._isOpen = true;
					SoundHelper.startSound("SndUI_Mail_Get", null, Vector3.zero, false, 0f, true, true);
					this._setState();
					this._setRemainTimeLabel();
				});
				return;
			}
			Logic.Mail.ReqReceiveMail(this._mailData.MailIdx, delegate
			{
				this._isOpen = true;
				SoundHelper.startSound("SndUI_Mail_Get", null, Vector3.zero, false, 0f, true, true);
				this._setState();
				this._setRemainTimeLabel();
			});
		}

		/// <summary>
		/// Input that is not MailCellData is ignored. If the mail index is no longer in
		/// MailContainer, the method returns before _setInfo, leaving the drawn content as it was.
		/// </summary>
		public override void UpdateData(IReuseCellData CellData)
		{
			MailCellData mailCellData = CellData as MailCellData;
			if (mailCellData == null)
			{
				return;
			}
			this._refMailCellData = mailCellData;
			if (this._refMailCellData.isServerMail)
			{
				ServerMailData serverMail = Singleton<Account>.Instance.MailContainer.GetServerMail(this._refMailCellData.MailIndex);
				if (serverMail == null)
				{
					return;
				}
				this._serverMailData = serverMail;
				this._mailData = null;
				// A RemoveReason of Receive shows the row as received and TimeOver shows it as
				// expired. Any other reason leaves both flags false, which is the active countdown
				// state.
				this._isOpen = (this._serverMailData.RemoveReason == MailRemoveReason.Receive);
				this._timeOver = (this._serverMailData.RemoveReason == MailRemoveReason.TimeOver);
			}
			else
			{
				MailData mail = Singleton<Account>.Instance.MailContainer.GetMail(this._refMailCellData.MailIndex);
				if (mail == null)
				{
					return;
				}
				this._mailData = mail;
				this._isOpen = (this._mailData.RemoveReason == MailRemoveReason.Receive);
				this._timeOver = (this._mailData.RemoveReason == MailRemoveReason.TimeOver);
			}
			this._setInfo();
		}

		/// <summary>
		/// Title order: the mail's own Title if not empty, else a shared multi-reward title when
		/// there are several rewards, else the PostInfo title. The message is the mail's own
		/// Message if not empty, otherwise it is built by _setDesc. _noRetention is set here before
		/// _setRemainTimeLabel reads it.
		/// </summary>
		private void _setInfo()
		{
			if (this._mailData == null && this._serverMailData == null)
			{
				return;
			}
			PParam3.PParamData_One.Data_PostInfo data_PostInfo = PParam.Instance.GetData_PostInfo(this._refMailCellData.isServerMail ? this._serverMailData.Data.PostInfoPParamID : this._mailData.Data.PostInfoPParamID);
			this._noRetention = (this._refMailCellData.isServerMail ? this._serverMailData.NoTimeLimit : this._mailData.NoTimeLimit);
			string text = StringTable.GetString(data_PostInfo.PostTitle);
			if (this._mailData != null)
			{
				if (this._mailData.Data.Title != string.Empty)
				{
					text = this._mailData.Data.Title;
				}
				else if (this._mailData.Data.Rewards.Count > 1)
				{
					text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POST_TITLE_16);
				}
			}
			else if (this._serverMailData != null)
			{
				if (this._serverMailData.Data.Title != string.Empty)
				{
					text = this._serverMailData.Data.Title;
				}
				else if (this._serverMailData.Data.Rewards.Count > 1)
				{
					text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POST_TITLE_16);
				}
			}
			this.MailTypeLabel.text = text;
			if (this._mailData != null && this._mailData.Data.Message != string.Empty)
			{
				this.CostInfoLabel.text = this._mailData.Data.Message;
			}
			else if (this._serverMailData != null && this._serverMailData.Data.Message != string.Empty)
			{
				this.CostInfoLabel.text = this._serverMailData.Data.Message;
			}
			else
			{
				this._setDesc(data_PostInfo.PostDesc);
			}
			this._setCost();
			this._setState();
			this._setRemainTimeLabel();
		}

		/// <summary>
		/// Builds the description from the first reward, whose name comes from the Item, WingInfo,
		/// CostumeInfo or Fairy name column, from the ride table row, or from the currency type
		/// info for anything else. With several rewards a default description is used instead. With
		/// one reward, desc is formatted with the name and the amount in N0 format, for example
		/// 12345 as 12,345 under an English culture. Rewards[0] is read first, so the list must
		/// hold at least one reward.
		/// </summary>
		private void _setDesc(int desc)
		{
			int rewardIndex = 0;
			string rewardName = string.Empty;
			byte type = this._refMailCellData.isServerMail ? this._serverMailData.Data.Rewards[rewardIndex].Type : this._mailData.Data.Rewards[rewardIndex].Type;
			int rewardParam = this._refMailCellData.isServerMail ? this._serverMailData.Data.Rewards[rewardIndex].Param : this._mailData.Data.Rewards[rewardIndex].Param;
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)type, rewardParam);
			if (currencyType == CurrencyType.Item)
			{
				rewardName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, rewardParam);
			}
			else if (currencyType == CurrencyType.Wing)
			{
				rewardName = StringTable.GetString((int)PParam._Table_ID.WingInfo, (int)PParam_WingInfo._Column.Name, rewardParam);
			}
			else if (currencyType == CurrencyType.Costume)
			{
				rewardName = StringTable.GetString((int)PParam._Table_ID.CostumeInfo, (int)PParam_CostumeInfo._Column.Name, rewardParam);
			}
			else if (currencyType == CurrencyType.Ride)
			{
				rewardName = StringTable.GetString(PParam.Instance.GetData_RideInfo(rewardParam).Name);
			}
			else if (currencyType == CurrencyType.Fairy)
			{
				rewardName = StringTable.GetString((int)PParam._Table_ID.Fairy, (int)PParam_Fairy._Column.Name, rewardParam);
			}
			else
			{
				rewardName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo(currencyType).Name);
			}
			if (this._refMailCellData.isServerMail)
			{
				if (this._serverMailData.Data.Rewards.Count > 1)
				{
					this.CostInfoLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POST_DESC_DEFAULT);
					return;
				}
				this.CostInfoLabel.text = StringTable.GetString(desc, new object[]
				{
					rewardName,
					this._serverMailData.Data.Rewards[rewardIndex].Amount.ToString("N0", Utility.GetCultureInfo())
				});
				return;
			}
			else
			{
				if (this._mailData.Data.Rewards.Count > 1)
				{
					this.CostInfoLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POST_DESC_DEFAULT);
					return;
				}
				this.CostInfoLabel.text = StringTable.GetString(desc, new object[]
				{
					rewardName,
					this._mailData.Data.Rewards[rewardIndex].Amount.ToString("N0", Utility.GetCultureInfo())
				});
				return;
			}
		}

		/// <summary>
		/// Shows the first reward in the cost slot. Items get their full item data; wings,
		/// costumes, rides and fairies get only their icon and a count; other currency types go
		/// through the slot's currency overload.
		/// </summary>
		private void _setCost()
		{
			byte type = this._refMailCellData.isServerMail ? this._serverMailData.Data.Rewards[0].Type : this._mailData.Data.Rewards[0].Type;
			int param = this._refMailCellData.isServerMail ? this._serverMailData.Data.Rewards[0].Param : this._mailData.Data.Rewards[0].Param;
			int amount = this._refMailCellData.isServerMail ? this._serverMailData.Data.Rewards[0].Amount : this._mailData.Data.Rewards[0].Amount;
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)type, param);
			if (currencyType == CurrencyType.Item)
			{
				PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(param);
				this._costSlot.SetInfo(data_Item, amount, 0, 0, false);
			}
			else if (currencyType == CurrencyType.Wing)
			{
				PParam3.PParamData_One.Data_WingInfo data_WingInfo = PParam.Instance.GetData_WingInfo(param);
				this._costSlot.SetIcon(data_WingInfo.IconName, false);
				this._costSlot.SetCountLabel(amount, "FFFFFFFF", false);
			}
			else if (currencyType == CurrencyType.Costume)
			{
				PParam3.PParamData_One.Data_CostumeInfo data_CostumeInfo = PParam.Instance.GetData_CostumeInfo(param);
				this._costSlot.SetIcon(data_CostumeInfo.IconName, false);
				this._costSlot.SetCountLabel(amount, "FFFFFFFF", false);
			}
			else if (currencyType == CurrencyType.Ride)
			{
				PParam3.PParamData_One.Data_RideInfo data_RideInfo = PParam.Instance.GetData_RideInfo(param);
				this._costSlot.SetIcon(data_RideInfo.IconName, false);
				this._costSlot.SetCountLabel(amount, "FFFFFFFF", false);
			}
			else if (currencyType == CurrencyType.Fairy)
			{
				PParam3.PParamData_One.Data_Fairy data_Fairy = PParam.Instance.GetData_Fairy(param);
				this._costSlot.SetIcon(data_Fairy.IconName, false);
				this._costSlot.SetCountLabel(amount, "FFFFFFFF", false);
			}
			else
			{
				this._costSlot.SetInfo((int)currencyType, amount);
			}
			// The extra-rewards marker appears only for more than one reward and counts the rest,
			// so four rewards show +3.
			this.MoreObj.SetActive(this._refMailCellData.isServerMail ? (this._serverMailData.Data.Rewards.Count > 1) : (this._mailData.Data.Rewards.Count > 1));
			if (this._refMailCellData.isServerMail)
			{
				if (this._serverMailData.Data.Rewards.Count > 1)
				{
					this.MoreLabel.text = string.Format("+{0}", this._serverMailData.Data.Rewards.Count - 1);
					return;
				}
			}
			else if (this._mailData.Data.Rewards.Count > 1)
			{
				this.MoreLabel.text = string.Format("+{0}", this._mailData.Data.Rewards.Count - 1);
			}
		}

		/// <summary>
		/// Unreceived, unexpired mail uses the unopened icon, an enabled button and no dim.
		/// Received mail uses the opened icon, a disabled button and the dim. Expired mail uses the
		/// unopened icon, a disabled button and the dim. If both flags are set, the received look
		/// wins because it is checked first.
		/// </summary>
		private void _setState()
		{
			PParam3.PParamData_One.Data_PostInfo data_PostInfo = PParam.Instance.GetData_PostInfo(this._refMailCellData.isServerMail ? this._serverMailData.Data.PostInfoPParamID : this._mailData.Data.PostInfoPParamID);
			if (!this._isOpen && !this._timeOver)
			{
				this.LetterIconTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(data_PostInfo.Icon_N);
				this.ReceiveBtn.IsEnabledWithColor = true;
				this.ButtonLabel.text = StringTable.GetString(24861);
				this.Dim.SetActive(false);
				return;
			}
			if (this._isOpen)
			{
				this.LetterIconTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(data_PostInfo.Icon_O);
				this.ReceiveBtn.IsEnabledWithColor = false;
				this.ButtonLabel.text = StringTable.GetString(24862);
				this.Dim.SetActive(true);
				return;
			}
			if (this._timeOver)
			{
				this.LetterIconTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(data_PostInfo.Icon_N);
				this.ReceiveBtn.IsEnabledWithColor = false;
				this.ButtonLabel.text = StringTable.GetString(106557);
				this.Dim.SetActive(true);
			}
		}

		/// <summary>
		/// The countdown is hidden for received or expired mail, replaced by a fixed text for mail
		/// with no time limit, and otherwise shows the formatted RemainTime.
		/// </summary>
		private void _setRemainTimeLabel()
		{
			if (this._isOpen || this._timeOver)
			{
				this.RemainTimeLabel.gameObject.SetActive(false);
				return;
			}
			if (this._noRetention)
			{
				this.RemainTimeLabel.gameObject.SetActive(true);
				this.RemainTimeLabel.text = StringTable.GetString(106562);
				return;
			}
			this.RemainTimeLabel.gameObject.SetActive(true);
			this.RemainTimeLabel.text = Utility.GetRemainTime(this._refMailCellData.isServerMail ? this._serverMailData.Data.RemainTime : this._mailData.Data.RemainTime);
		}

		/// <summary>
		/// Releases the icon texture only while _letterTex holds a key, then clears the key so that
		/// a second call does nothing.
		/// </summary>
		public void UnloadTexture()
		{
			if (this._letterTex != string.Empty)
			{
				ResourceManager.unloadTexture(this.LetterIconTexture.mainTexture);
				this._letterTex = string.Empty;
			}
		}
	}
}
