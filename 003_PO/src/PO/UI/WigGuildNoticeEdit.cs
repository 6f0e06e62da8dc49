/*
 * Edits the guild notice. Init copies the current notice into the input and shows the panel. Apply
 * first rejects text containing bad words, then asks the server to change the notice. On success
 * the local guild data is updated and the static OnClickNoticeApply receives the new text. The
 * panel closes on every server result, and Cancel just hides it.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	class WigGuildNoticeEdit : Widget
	{
		#region Variables

		[SerializeField]
		UIInput _tbNotice;

		[SerializeField]
		GameObject _btnCancel;

		[SerializeField]
		GameObject _btnApply;


		/// <summary>
		/// Static, so whoever set it last receives the applied text; Apply refuses to send the
		/// request while it is null.
		/// </summary>
		public static Action<string> OnClickNoticeApply = null;
		#endregion 변수


		public WigGuildNoticeEdit() : base(UpdateType.None) { }


		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_btnCancel, x => gameObject.SetActive(false));

			ButtonHandler.Click(_btnApply, x => 
			{
				if (OnClickNoticeApply == null)
				{
					Logger.error("길드공지 변경 요청을 했는데 OnClickNoticeApply 콜백이 설정되 있지 않았다.");
					return;
				}

				string bwType = null;
				// Text with bad words stops here with a message box, and no request is sent.
				if (Utility.CheckBadWords(_tbNotice.value, false, out bwType))
				{
					var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILD_INTRODUCE_CONTAIN_BADWORD);
					SingletonMB<MessageBoxManager>.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

					return;
				}

				Logic.Guild.ReqChangeGuildNotice(_tbNotice.value, (errorResult) => {
					if(errorResult == Shared.Error_Guild.SUCCESS)
					{
						if(Account.Instance.GuildContainer.MyGuildData == null)
						{
							Logger.error("길드공지 변경 요청을 했는데 내 길드 데이터가 null 이다");
							gameObject.SetActive(false);
							return;
						}

						// The local copy is updated only after the server reports SUCCESS.
						Account.Instance.GuildContainer.MyGuildData.Notices = _tbNotice.value;

						OnClickNoticeApply(_tbNotice.value);
						gameObject.SetActive(false);						
					}
					else
					{
						PO.Logic.PacketResult.ShowErrorResult(errorResult);
						Logger.error("길드공지 변경 요청을 했는데 실패했다 - Result : {0}", errorResult.ToString());
						gameObject.SetActive(false);
					}
				});
			});
		}

		public void Init()
		{
			_tbNotice.value = Account.Instance.GuildContainer.MyGuildData.Notices;
			gameObject.SetActive(true);
		}
	}
}
