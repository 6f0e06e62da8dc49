/*
 * Shows one maintenance notice popup at a time and offers a way back to the title screen. The
 * static field remembers the popup last shown. ShowPopup clears any remembered popup, then opens a
 * close-only error-log box whose button and escape both run the optional callback. gotoTitle
 * cancels loading, then changes the game state to Title, after leaving the zone when a world
 * exists.
 */
using System;
using UnityEngine;
using PO;
using PO.UI;
using PParam3;

namespace PO.Logic{
	public static class MaintenancePopup
	{
		//=========================================================================
		//! 静的なメンバ
		//=========================================================================
		private static MessageBoxErrorLogOK _maintenance_popup;

		//=========================================================================
		//! 静的なメンバ関数
		//=========================================================================
		/// <summary>
		/// メンテハーフポップアップ（クローズで次へ行く）
		/// </summary>
		/// <param name="close_callback">クローズ時に呼ばれるコールバック</param>
		public static MessageBox ShowPopup(MessageBoxErrorLogOK.Sector sector, object error_code, PParamData_One._ID_TextTable text_id, Action close_callback = null)
		{
			// HidePopup clears the whole message box manager, not just this popup, so other open
			// boxes go too.
			HidePopup();

			// ・クローズのみ
			_maintenance_popup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(
				PParamData_One._ID_TextTable.T_COMMON_NOTICE,
				text_id,
				eMessageBox.ErrorLogOK,
				"SndUI_Popup_01",
				6,
				true,
				980);
			_maintenance_popup.SetErrorLog(sector, error_code);
			// Button and escape run the same callback, and a null callback is simply skipped.
			_maintenance_popup.setButtonInfo(MessageBox.ButtonType._1, () => { if (close_callback != null) close_callback(); });
			_maintenance_popup.SetCallbackTouchEscape(() => { if (close_callback != null) close_callback(); });

			return _maintenance_popup;
		}

		/// <summary>
		/// ハーフポップアップの消去
		/// </summary>
		public static void HidePopup()
		{
			// A second call does nothing, since the field is already null.
			if (_maintenance_popup != null) {
				SingletonMB<MessageBoxManager>.Instance.Clear();
				_maintenance_popup = null;
			}
		}

		/// <summary>
		/// タイトル画面へ戻る
		/// </summary>
		public static void gotoTitle()
		{
			// ロード画面の終了
			if(SingletonMB<Loading>.Instance != null) {
				SingletonMB<Loading>.Instance.LoadCancel(false);
			}

			// ゾーンから退出したらタイトルへ遷移する
			if(SingletonMB<World>.Instance != null) {
				// Both callbacks lead to Title, so either outcome ends at the title screen.
				SingletonMB<World>.Instance.ReqLeaveZone(
					()=>{ Singleton<GameStateManager>.Instance.changeState( GameState.Type.Title ); },
					()=>{ Singleton<GameStateManager>.Instance.changeState( GameState.Type.Title ); }
				);
			} else {
				// With no world there is no zone to leave, so the state changes at once.
				Singleton<GameStateManager>.Instance.changeState( GameState.Type.Title );
			}
		}
	}
} // PO.Logic
