/*
 * Renders one row of the channel selector's reusable scroll list: the 1-based channel number, a
 * load label derived from the user count, and a selection marker. A click stores the channel in
 * Channel.SelectedChannelIndex, then passes its index and saturation flag to the handler the
 * window placed in the cell data, which re-highlights every row and enables or disables OK.
 */
using Shared;
using UnityEngine;
using PParam3;
using PO;
using PO.Logic;

namespace PO.UI
{
    public class ChannelSelectorItem : UIReuseScrollViewCell
	{
		[SerializeField] private UILabel _modeTitle;
		[SerializeField] private UILabel _remainTime;
		[SerializeField] private UISprite _spriteSelected;
		private bool _isSaturated = false;	// 포화 상태인지?
		private ChannelSelectorItemCellData _cellData = null;

		public override void UpdateData(IReuseCellData CellData)
		{
			ChannelSelectorItemCellData itemCellData = CellData as ChannelSelectorItemCellData;
			_cellData = itemCellData;

			ChannelInfo info = itemCellData.ChannelInfo;
			_modeTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_CHANGECHANNEL_DESC_01, new object[] { info.channelIndex + 1 });

			// Cells are reused for other channels, so the flag is reset here and the switch sets
			// it only for a saturated channel.
			_isSaturated = false;
			string state = "";
			switch (Channel.GetChannelState(info.userCnt))
			{
				// Each non-normal state wraps its text in an NGUI color tag closed by [-]; the
				// normal state keeps the label's own color.
				case ChannelState.SMOOTH:
					state = "[64FD9A]" + StringTable.GetString(PParamData_One._ID_TextTable.T_TTILE_SERVER_STATE_SEAMLESSLY) + "[-]";
					break;
				case ChannelState.NORMAL:
					state = StringTable.GetString(PParamData_One._ID_TextTable.T_TTILE_SERVER_STATE_NORMAL);
					break;
				case ChannelState.CONGESTION:
					state = "[FFD984]" + StringTable.GetString(PParamData_One._ID_TextTable.T_TTILE_SERVER_STATE_CONGESTION) + "[-]";
					break;
				case ChannelState.SATURATION:
					state = "[FE6565]" + StringTable.GetString(PParamData_One._ID_TextTable.T_TTILE_SERVER_STATE_SATURATION) + "[-]";
					_isSaturated = true;
					break;
			}

			_remainTime.text = state;
			_UpdateSelected();
		}
		// 선택 상태인지
		private void _UpdateSelected()
		{
			_spriteSelected.enabled = _cellData.IsOn;
		}
		private void OnClick()
		{
			// 선택 슬롯 갱신
			Channel.SelectedChannelIndex = _cellData.ChannelInfo.channelIndex;
			_cellData.UpdateSlotAndButtonStatesHandler((int)_cellData.ChannelInfo.channelIndex, _isSaturated);
		}
	}
}
