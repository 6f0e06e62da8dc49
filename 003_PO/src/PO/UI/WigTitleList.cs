/*
 * Shows the player's titles in a reusable grid, plus a detail popup for a touched title.
 * `AddTitleList` creates one cell per `TitleInfo` and wires each cell's info callback to
 * `TouchTitleInfo`. `TouchTitleInfo` fills the popup from the achievement whose reward is that
 * title. `RefreshSlotButton` recomputes every cell's `select` flag from the account's title
 * container, and `CloseByEsc` lets the owning window close the popup before itself.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using System.Linq;
using Debug = UnityEngine.Debug;

namespace PO.UI
{
	public class WigTitleList : Widget
	{
		public WigTitleList()
            : base(PO.UpdateType.None)
        {
	    }
		protected override void Awake()
		{
			base.Awake();
			// The popup starts hidden, so `CloseByEsc` reports nothing open until a title is
			// touched.
			_popup.SetActive(false);
		}
		
		[SerializeField] 
		private UIReuseGrid ReuseGrid;
		[SerializeField]
		private GameObject _popup;
		
		public void AddTitleList(List<TitleInfo> info)
		{
			for (int i = 0; i < info.Count; ++i)
			{
				// The cell index follows list position, and the callback lets the cell open this
				// widget's popup.
				TitleCellData cellData = new TitleCellData(i, info[i].ID, info[i].Select, info[i].IsAcquired);
				cellData.InfoCallback = TouchTitleInfo;
				ReuseGrid.AddItem(cellData, false);
			}
			
            ReuseGrid.UpdateAllCellData(false);
		}

		public void ClearAllCell()
		{
			ReuseGrid.RemoveCellAll();
			ReuseGrid.InitData(null);
			ReuseGrid.ClearItem(true);
		}

		public void RefreshSlotButton()
		{
			List<IReuseCellData> allCellDatas = ReuseGrid.GetAllCellData();
			for (int i = 0; i < allCellDatas.Count; i++)
			{
				TitleCellData data = allCellDatas[i] as TitleCellData;
				
				// A cell is selected only if it matches the temporary title id and `SelectedTitle`
				// is true. When `SelectedTitle` is false, every cell ends up unselected.
				if (Account.Instance.TitleContainer.TempTitlePParamID == data.PParamId && Account.Instance.TitleContainer.SelectedTitle)
				{
					data.select = true; 
				}
				else
				{
					data.select = false;
				}
			}
			ReuseGrid.UpdateAllCellData(false);
		}

		/// <summary>
		/// Returns true when it closed the popup, so the caller stops processing Escape there.
		/// </summary>
		public bool CloseByEsc()
		{
			if (_popup.activeSelf)
			{
				_onClickPopup();
				return true;
			}

			return false;
		}

		public void TouchTitleInfo(int pparamId)
		{
			// Finds the achievement by its reward title id; with no match, the popup stays as it
			// was.
			PParamData_One.Data_Achievement data = PParam.FindData(PParam.Instance.GetAllData_Achievement(), v => v.RewardTitleID == pparamId);
			if (data == null)
				return;
			
			string strName = StringTable.GetString((int)PParam._Table_ID.Achievement, 0, data.ID);
			string strDesc = StringTable.GetString((int)PParam._Table_ID.Achievement, 1, data.ID);
			int conditionAmount = data.ConditionAmount;

			UILabel resultTxt = Utility.findChildComponent<UILabel>(this._popup, "Title");
			if (resultTxt != null)
			{
				resultTxt.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_ACHIEVEMENT_TITLE);
				Utility.findChildComponent<UILabel>(resultTxt.gameObject, "LabelValue", true).text = strName;
			}

			UILabel descResult = Utility.findChildComponent<UILabel>(this._popup, "Desc");
			if (descResult != null)
			{
				descResult.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_ACHIEVEMENT_DESC);
				// The description text is a format string that receives the condition amount as
				// {0}.
				Utility.findChildComponent<UILabel>(descResult.gameObject, "LabelValue", true).text = string.Format(strDesc, conditionAmount);
			}
				
			_popup.SetActive(true);
		}
		
		private void _onClickPopup()
		{
			this._popup.SetActive(false);
		}
	}
}
