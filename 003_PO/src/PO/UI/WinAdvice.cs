/*
 * Builds an expandable advice browser. Awake creates one header per advice type and hidden rows
 * for that type's entries, all as siblings in one UITable and grouped by type ID. Clicking a
 * header expands it and collapses the previous one, or toggles it if it is already current.
 * Clicking a row loads its contents into the shared contents widget. QuickLink opens straight onto
 * one entry and sets _isQuick, so OnOpenWindow skips its default choice and clears the flag.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
	public class WinAdvice : WindowBase
	{
		[SerializeField]
		private UIScrollView _scrollView;
		[SerializeField]
		private UITable _table;
		[SerializeField]
		private GameObject _sampleMainTab;
		[SerializeField]
		private GameObject _sampleSubTab;

		[SerializeField]
		private WigAdviceContents _wigAdvice;

		[SerializeField]
		private GameObject _objBackDrag;

		/// <summary>
		/// These are null until the first selection and are kept between openings, so a reopened
		/// window keeps the last choice.
		/// </summary>
		private WigAdviceMainTab _currentMainTab = null;
		private WigAdviceSubTab _currnetSubTab = null;

		private bool _isQuick = false;

		class AdviceGroup
		{
			public GameObject _mainTab;
			public List<GameObject> _subtabList = new List<GameObject>();
		}

		/// <summary>
		/// Keyed by AdviceType ID; Add throws if two types share an ID.
		/// </summary>
		private Dictionary<int, AdviceGroup> _adviceGroupDictionary = new Dictionary<int, AdviceGroup>();

		public WinAdvice() : base(WinID.Advice, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			foreach (var pair in PParam.Instance.GetAllData_AdviceType()) {
				PParamData_One.Data_AdviceType data = pair.Value;

				GameObject mainTabObj = UnityEngine.Object.Instantiate(_sampleMainTab);
				mainTabObj.transform.parent = _table.transform;
				mainTabObj.SetActive(true);
				// btn is the clicked object, so one handler serves every header.
				ButtonHandler.Click(mainTabObj, (btn) =>
					{
						_SelectMainTab(btn.GetComponent<WigAdviceMainTab>());
					}).UseOffset = false;		

				WigAdviceMainTab mainTab = mainTabObj.GetComponent<WigAdviceMainTab>();
				mainTab.AdviceTypeID = (PParamData_One._ID_AdviceType)data.ID;
				mainTab.Init(StringTable.GetString((int)PParam._Table_ID.AdviceType, (int)PParam_AdviceType._Column.TabName, data.ID), data.Image);

				AdviceGroup group = new AdviceGroup();
				group._mainTab = mainTabObj;
				group._subtabList = _CreateSubTabs(mainTab);

				_adviceGroupDictionary.Add(data.ID, group);
			}

			// Asks the table to lay out on its next update rather than immediately.
			_table.repositionNow = true;
		}
			
		private List<GameObject> _CreateSubTabs(WigAdviceMainTab mainTab)
		{
			List<PParamData_One.Data_Advice> adviceList = PParam.FindDataList<int, PParamData_One.Data_Advice>(PParam.Instance.GetAllData_Advice(), (v) => 
				{
					if (v.Type == (int)mainTab.AdviceTypeID) 
					{
						return true;
					}
					
					return false;
				});

			List<GameObject> subTabList = new List<GameObject>();

			for (int i = 0; i < adviceList.Count; i++) {
				GameObject subTabObj = UnityEngine.Object.Instantiate(_sampleSubTab);
				subTabObj.transform.parent = _table.transform;
				// Rows start hidden; _SelectMainTab or _ToggleSubTabs shows them.
				subTabObj.SetActive(false);
				ButtonHandler.Click(subTabObj, (btn) =>
					{
						_SelectSubTab(btn.GetComponent<WigAdviceSubTab>());
					}).UseOffset = false;

				WigAdviceSubTab subTab = subTabObj.GetComponent<WigAdviceSubTab>();
				subTab.AdviceID = (PParamData_One._ID_Advice)adviceList[i].ID;
				subTab.Init(StringTable.GetString((int)PParam._Table_ID.Advice, (int)PParam_Advice._Column.Desc, adviceList[i].ID));

				subTabList.Add(subTabObj);
			}

			return subTabList;
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			if (_isQuick == false) {
				if (_currentMainTab == null && _currnetSubTab == null) {
					// Default is the first group's header and its first row; indexing [0] throws
					// if that group has no rows.
					var first = _adviceGroupDictionary.GetFirst();

					_SelectMainTab(first.Value._mainTab.GetComponent<WigAdviceMainTab>(), false);
					_SelectSubTab(first.Value._subtabList[0].GetComponent<WigAdviceSubTab>());
				}
			}
			else {
				_isQuick = false;
			}

			// Sizes the _objBackDrag widget to the table's current bounds, truncating fractions.
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(_table.transform, false); 

			UIWidget widget = _objBackDrag.GetComponent<UIWidget>();
			widget.width = (int)(bounds.size.x);
			widget.height = (int)(bounds.size.y);
		}

		private void _SelectMainTab(WigAdviceMainTab maintab, bool enableToggle = true)
		{
			// Clicking the current header flips its rows and arrow. Programmatic calls pass false,
			// so they never collapse it.
			if (_currentMainTab == maintab) 
			{
				if (enableToggle) {
					_ToggleSubTabs(_currentMainTab);

					_currentMainTab.Toggle();
					_table.Reposition();
				}

				return;
			}

			// Collapses the previous group before expanding the new one.
			if (_currentMainTab != null) {
				_EnableSubTabs(_currentMainTab, false);
				_currentMainTab.Select(false);
			}

			_currentMainTab = maintab;
			if (_currentMainTab != null) {
				_EnableSubTabs(_currentMainTab, true);
				_currentMainTab.Select(true);
				_table.Reposition();

				// Targets the header's top edge. For example, local y -120 and collider height 60
				// give offsetY -90, so with clipOffset.y 0 the view moves by 90.
				float offsetY = _currentMainTab.transform.localPosition.y + _currentMainTab.GetComponent<BoxCollider>().size.y / 2;
				_scrollView.MoveRelative(new Vector3(0, _scrollView.panel.clipOffset.y - offsetY, 0));
			}
		}

		private void _EnableSubTabs(WigAdviceMainTab maintab, bool isEnabled = true)
		{
			if (_adviceGroupDictionary.ContainsKey((int)maintab.AdviceTypeID) == true) {
				List<GameObject> subTabList = _adviceGroupDictionary[(int)maintab.AdviceTypeID]._subtabList;

				for (int i = 0; i < subTabList.Count; i++) {
					subTabList[i].SetActive(isEnabled);
				}
			}
		}

		private void _ToggleSubTabs(WigAdviceMainTab maintab)
		{
			if (_adviceGroupDictionary.ContainsKey((int)maintab.AdviceTypeID) == true) {
				List<GameObject> subTabList = _adviceGroupDictionary[(int)maintab.AdviceTypeID]._subtabList;

				for (int i = 0; i < subTabList.Count; i++) {
					// Each row flips its own state, so rows whose states differed stay opposite.
					subTabList[i].SetActive(!subTabList[i].activeSelf);
				}
			}
		}

		private void _SelectSubTab(WigAdviceSubTab subtab)
		{
			// Reselecting the same row does not rebuild the contents.
			if (_currnetSubTab == subtab)
				return;

			if (_currnetSubTab != null) {
				_currnetSubTab.Select(false);
			}

			_currnetSubTab = subtab;
			if (_currnetSubTab != null) {
				_currnetSubTab.Select();

				_wigAdvice.SetContents(_currnetSubTab.AdviceID);
			}
		}

		public void QuickLink(PParamData_One._ID_Advice adviceID, WinID returnWinID)
		{
			// Unknown IDs, or types without a header, leave the window unopened.
			PParamData_One.Data_Advice adviceData = PParam.Instance.GetData_Advice((int)adviceID);
			if (adviceData != null) {
				if (_adviceGroupDictionary.ContainsKey(adviceData.Type) == true) {
					_isQuick = true;
					Open(returnWinID, true);

					AdviceGroup group = _adviceGroupDictionary[adviceData.Type];

					Dictionary<int, PParamData_One.Data_Advice> datas = PParam.Instance.GetAllData_Advice();

					// index counts the same-type entries visited before the match. For example,
					// with same-type IDs 5, 7, 9 and target 9, index is 2. It is then used as a
					// position among the rows _CreateSubTabs built from the same data.
					int index = 0;
					PParam.FindData<int, PParamData_One.Data_Advice>(datas, (v) => 
						{
							if (v.Type == adviceData.Type)
							{
								if (v.ID == (int)adviceID)
								{
									return true;
								}
								else {
									index++;
								}
							}

							return false;
						});

					// Passes false so a header that is already current is not collapsed.
					_SelectMainTab(group._mainTab.GetComponent<WigAdviceMainTab>(), false);
					// Skips the row selection when index is past the last row.
					if (group._subtabList.Count > index) {
						_SelectSubTab(group._subtabList[index].GetComponent<WigAdviceSubTab>());
					}
				} 
			} 
		}
	}
}
