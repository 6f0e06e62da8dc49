using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Entry window of the capture battle: the enter button requests an occupy matching group; it
	/// is enabled while the battle is opened by event or is always open.
	/// </summary>
	public class WinRVROccupyEntry : WindowBase
	{
		[SerializeField]
		private GameObject _enterButton;
		private ButtonHandler _enterBtnhandler;

		public WinRVROccupyEntry() : base(WinID.RVROccupyEntry, UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();

			_enterBtnhandler = ButtonHandler.Click(_enterButton, (ButtonHandler e) =>
			{
				Logic.RVROccupy.Req_MatchingGroup_Create(() => Close());
			});

			// RefreshBtnState returns early while the window is inactive.
			Account.Instance.OpenEventContainer.AddEventCallback((OpenEventInfo e) =>
			{
				RefreshBtnState();
			});
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();
			RefreshBtnState();
		}

		public void RefreshBtnState()
		{
			if (!IsActive())
				return;

			bool isBtnEnable = Account.Instance.OpenEventContainer.IsOpendContents(OpenEventType.OET_Occupy)
				|| Account.Instance.MultiMatchContainer.IsAllTimeOpen(PParam3.PParamData_One.MapType.MT_Occupy);

			_enterBtnhandler.IsEnabledWithColor = isBtnEnable;
			Utility.SetColorAtButtonSpriteAndLabel(_enterBtnhandler.gameObject, isBtnEnable, true, "button_1_3", "button_1_2");
		}
	}
}
