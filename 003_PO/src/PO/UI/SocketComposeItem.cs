/*
 * Shows one row of a jewel-compose list in a reusable scroll view. UpdateData fills two socket
 * icons and enchant labels from the item indices in the row's ComposeTargetCellData, looking each
 * one up in the account's item container. Touching a socket passes that item index, and a position
 * offset by the row's groupIndex, to the jewellery window's RefreshComposeUI. RunComposeFx replays
 * the per-socket effects built in Awake and sets IsReward until a timer clears it; while IsReward
 * is set, UpdateData leaves the effects running.
 */
using System;
using UnityEngine;

using PO;
using PO.UI;
using PParam3;

namespace PO.UI
{
	#region SocketComposeItem
	public class SocketComposeItem : UIReuseScrollViewCell
	{
		[SerializeField]
		private UITexture[] _socketObj = null;

		[SerializeField]
		private UILabel _cellNumber = null;

		[SerializeField]
		private UILabel[] _labelEnchantValue = null;

		/// <summary>
		/// One effect object per socket, built in Awake. Index i matches _socketObj[i] and
		/// _fxTagetWidget[i], so both serialized arrays need at least SOCKET_DEFAULT_COUNT entries.
		/// </summary>
		private GameObject[] _fxComposeRun;

		[SerializeField]
		private UIWidget[] _fxTagetWidget;

		private WigJewelleryCompose.ComposeTargetCellData curTargetData;

		private WinJewellery _jewelleryWindow = null;

		/// <summary>
		/// Set by RunComposeFx and cleared by its timer. UpdateData checks it so that rebinding a
		/// reused cell during the effect does not switch the effects off.
		/// </summary>
		public bool IsReward;

		public SocketComposeItem () : base(UpdateType.None) {}

		void Awake()
		{
			int socketCnt = SharedConstants.SOCKET_DEFAULT_COUNT;
			_fxComposeRun = new GameObject[socketCnt];

			for (int i = 0; i < socketCnt; ++i)
			{
				// Copies the loop variable so each click closure keeps its own socket index
				// instead of the value the loop ends on.
				int index = i;
				ButtonHandler btn = ButtonHandler.Click (_socketObj [i].gameObject, (ButtonHandler e) => { _OnTouchSocketObj (index); });
				btn.UseOffset = false;
				_fxComposeRun [i] = FXUIHelper.GetFxUI ("FX/Prefabs/FXUI/FX_UI_Jewellery_Set_Compose", _fxTagetWidget [i].transform, _fxTagetWidget [i], 1, 10);
				_fxComposeRun [i].transform.localPosition = Vector3.zero;
				_fxComposeRun [i].SetActive (false);
			}
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			curTargetData = (WigJewelleryCompose.ComposeTargetCellData)CellData;
			
			if (curTargetData != null)
			{
				string socketIconName = string.Empty;

				if (curTargetData.slot_index != null)
				{
					// Fills exactly two sockets, so slot_index needs at least two entries. An
					// index with no matching item leaves the icon disabled and the enchant label
					// hidden.
					for(int i = 0; i < 2; i++)
					{
						Texture2D icon = null;
						Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx (curTargetData.slot_index [i]);
						int enchantLevel = 0;
						string color = "FFFFFFFF";
						if (item != null)
						{
							socketIconName = item.Data.IconName;
							icon = SingletonMB<ResourceManager>.Instance.GetIcon(socketIconName);
							enchantLevel = item.EnchantLV;
							// A BreakCount of exactly 1 picks the second tint for the enchant
							// label; any other value keeps the default one.
							color = item.DBData.BreakCount == 1 ? "FE5D5DFF" : "FFFFFFFF";
						}

						if (_labelEnchantValue != null)
						{
							if (enchantLevel > 0)
							{
								_labelEnchantValue [i].text = string.Format ("+{0}", enchantLevel);
							}
							_labelEnchantValue [i].color = Utility.hexToColor (color);
							_labelEnchantValue [i].gameObject.SetActive (enchantLevel > 0);
						}

						if (_socketObj[i] != null)
						{
							_socketObj [i].mainTexture = icon;
							_socketObj [i].enabled = icon != null;
						}
					}

					if (_cellNumber != null)
					{
						// Index is zero-based, so the row at Index 2 shows "3".
						_cellNumber.text = (curTargetData.Index + 1).ToString ();
					}
				}

			}

			if (_jewelleryWindow == null)
				_jewelleryWindow = Singleton<Manager>.Instance.GetUIBase<WorldMainUI> ().GetWindow<WinJewellery> (WinID.Jewellery);
			
			if (!IsReward)
			{
				for (int j = 0; j < SharedConstants.SOCKET_DEFAULT_COUNT; ++j)
				{
					if (_fxComposeRun [j] != null)
						_fxComposeRun [j].SetActive (false);
				}
			}

		}

		private void _OnTouchSocketObj(int index)
		{
			// A slot index of 0 means an empty socket, so touches there do nothing.
			if (curTargetData == null || curTargetData.slot_index [index] == 0)
				return;

			// Example: touching socket 1 in a row whose groupIndex is 4 passes 5.
			int correct = index + curTargetData.groupIndex;
			_jewelleryWindow.RefreshComposeUI (curTargetData.slot_index [index], true, correct);
		}

		public void RunComposeFx(bool force = false)
		{
			IsReward = true;
			if (force)
			{
				for (int i = 0; i < SharedConstants.SOCKET_DEFAULT_COUNT; ++i)
				{
					if (_fxComposeRun [i] != null)
					{
						_fxComposeRun [i].SetActive (false);
						// Deactivating before activating restarts an effect that is already
						// playing.
						_fxComposeRun [i].SetActive (true);
					}
				}
			}
			else
			{
				if (curTargetData == null || curTargetData.slot_index == null)
					return;
				for (int i = 0; i < curTargetData.slot_index.Length; ++i)
				{
					// Without force, only sockets that hold an item play, and only while this
					// cell's object is active.
					if (curTargetData.slot_index [i] != 0 && _fxComposeRun != null && base.gameObject.activeSelf == true)
					{
						_fxComposeRun [i].SetActive (false);
						_fxComposeRun [i].SetActive (true);
					}
				}
			}

			if (_fxComposeRun [0] != null)
			{
				// The timer's length comes from the first socket's effect alone. When it fires,
				// IsReward goes false, and the next UpdateData hides the effects again.
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer (Utility.GetFXDuration (_fxComposeRun [0]) , ()=>{
					IsReward = false;});
			}
		}
	}
	#endregion
}
