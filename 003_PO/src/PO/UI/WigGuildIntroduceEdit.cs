/*
 * Lets the user edit the guild introduction in a popup. Init copies the current introduction from
 * the account's guild data into the input field and shows the popup. Apply rejects text containing
 * bad words with a notice box. Otherwise it stores the text in the guild data, passes it to the
 * static OnClickIntroduceApply subscriber and hides the popup. Cancel only hides it, so unapplied
 * edits are dropped.
 */
using PO;
using PParam3;
using Shared;
using System;
using UnityEngine;

namespace PO.UI
{
	internal class WigGuildIntroduceEdit : Widget
	{
		public WigGuildIntroduceEdit() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._btnCancel, delegate(ButtonHandler x)
			{
				base.gameObject.SetActive(false);
			});
			ButtonHandler.Click(this._btnApply, delegate(ButtonHandler x)
			{
				// While no subscriber is set, Apply does nothing at all, not even close the popup.
				// WigGuildManagerView assigns this field in its Awake.
				Action<string> onClickIntroduceApply = WigGuildIntroduceEdit.OnClickIntroduceApply;
				if (onClickIntroduceApply == null)
				{
					return;
				}
				string badWord = null;
				// On a match the popup stays open with the text untouched, so the user can correct
				// it and press Apply again.
				if (Utility.CheckBadWords(this._tbIntroduce.value, false, out badWord))
				{
					string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_GUILD_INTRODUCE_CONTAIN_BADWORD);
					MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					return;
				}
				// This only updates the local guild data; nothing in this handler sends it
				// anywhere.
				Singleton<Account>.Instance.GuildContainer.MyGuildData.Introduction = this._tbIntroduce.value;
				Action<string> applyCallback = WigGuildIntroduceEdit.OnClickIntroduceApply;
				if (applyCallback != null)
				{
					applyCallback(this._tbIntroduce.value);
				}
				base.gameObject.SetActive(false);
			});
		}

		public void Init()
		{
			this._tbIntroduce.value = Singleton<Account>.Instance.GuildContainer.MyGuildData.Introduction;
			base.gameObject.SetActive(true);
		}

		[SerializeField]
		private UIInput _tbIntroduce;

		[SerializeField]
		private GameObject _btnCancel;

		[SerializeField]
		private GameObject _btnApply;

		/// <summary>
		/// A single static slot shared by every instance, so each assignment replaces the previous
		/// subscriber.
		/// </summary>
		public static Action<string> OnClickIntroduceApply;
	}
}
