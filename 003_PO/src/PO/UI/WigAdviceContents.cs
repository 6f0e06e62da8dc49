/*
 * Shows one advice entry as a title plus a vertical list of text rows. SetContents gathers the
 * matching strings and hands them to _Create. _Create clones the hidden template label once per
 * string under _list and starts each clone transparent. On the next frame it makes them visible
 * and re-lays out the table, scroll view and collider.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
	public class WigAdviceContents : Widget
	{
		[SerializeField]
		private UILabel _label;
		[SerializeField]
		private UIScrollView _scroll;

		[SerializeField]
		private GameObject _list;
		[SerializeField]
		private GameObject _sampleAdviceLabel;

		public WigAdviceContents() : base(UpdateType.None)
		{ }

		public void SetContents(PParamData_One._ID_Advice adviceID)
		{
			// Keeps only the content rows whose AdviceID matches, in the order FindDataList
			// returns them.
			List<PParamData_One.Data_AdviceContents> adviceContensList = PParam.FindDataList<int, PParamData_One.Data_AdviceContents>(PParam.Instance.GetAllData_AdviceContents(), (v) => 
				{
					return v.AdviceID == (int)adviceID;
				});

			List<string> strContents = new List<string>();
			for (int i = 0; i < adviceContensList.Count; i++) {
				// Each row's text is looked up by that row's Index, not by the advice ID.
				string text = StringTable.GetString((int)PParam._Table_ID.AdviceContents, (int)PParam_AdviceContents._Column.Desc, adviceContensList[i].Index);
				strContents.Add(text);
			}

			string strTitle = StringTable.GetString((int)PParam._Table_ID.Advice, (int)PParam_Advice._Column.Desc, (int)adviceID);
			_Create(strTitle, strContents);
		}

		private void _Create(string title, List<string> contents)
		{
			_label.text = title;

			// Clears labels from an earlier call so repeated calls do not stack rows.
			NGUITools.DestroyChildren(_list.transform);
			for (int i = 0; i < contents.Count; i++) {
				GameObject obj = UnityEngine.Object.Instantiate(_sampleAdviceLabel, _list.transform);
				obj.transform.localPosition = Vector3.zero;
				obj.transform.localScale = Vector3.one;
				obj.SetActive(true);

				UILabel label = obj.GetComponent<UILabel>();
				label.text = contents[i];
				// Labels stay invisible until the table has been repositioned on the next frame.
				label.alpha = 0.0f;
			}

			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => 
				{
					// Child i is assumed to be the i-th label added above.
					for (int i = 0; i < contents.Count; i++) {
						_list.transform.GetChild(i).GetComponent<UILabel>().alpha = 1.0f;
					}

					UITable table = _list.GetComponent<UITable>();
					table.Reposition();
					_scroll.ResetPosition();
					NGUITools.UpdateWidgetCollider(_list);
				});
		}
	}
}
