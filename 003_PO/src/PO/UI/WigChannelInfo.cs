/*
 * Widget with a button that opens the channel selector window, registered in Awake after base
 * setup, and a label showing the current channel number.
 */
using PParam3;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    public class WigChannelInfo : Widget
    {
        [SerializeField] private GameObject _btnChannelInfo;
        [SerializeField] private UILabel _labelChannelIndex;

        public WigChannelInfo() : base(UpdateType.None)
        {
        }
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnChannelInfo, _OnTouchChannelInfo);
        }
        // 채널선택창 오픈
        private void _OnTouchChannelInfo(ButtonHandler handler)
        {
            WinChannelSelector channelSelectWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChannelSelector>(WinID.Channel);
            channelSelectWindow.Open();
        }
        // 보이는 번호 세팅
        public void SetChannelIndexLabel(int index)
		{
            // The index is 0-based, so channel index 0 is shown as 1 through the text table
            // format.
            _labelChannelIndex.text = StringTable.GetString(PParamData_One._ID_TextTable.T_BUTTON_CHANGECHANNEL_CHANNEL, new object[] { index + 1 });
        }
    }
}
