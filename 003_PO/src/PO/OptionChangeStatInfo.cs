// 옵션 빌더 속성 변경 전용 하한 속성(종류) 표시 UI. 선택된 값, 현재 속성, 속성변경 결과(미리보기)를 표시
using PParam3;
using UnityEngine;

namespace PO
{
/// <summary>
/// Shows one stat row with name and value labels, an optional preview label and a checkbox. Colors
/// use NGUI label markup, where [RRGGBB] starts a color and [-] ends it.
/// </summary>
public class OptionChangeStatInfo : MonoBehaviour
{
	[SerializeField]
	private UILabel _lblStatName;

	[SerializeField]
	private UILabel _lblValue;

	[SerializeField]
	private UILabel _lblPreviewValue;

	[SerializeField]
	private GameObject _objCheckBox;

	private int _itemOptionDataID = 0;
	public int ItemOptionDataID
	{
		get
		{
			return _itemOptionDataID;
		}

		set
		{
			_itemOptionDataID = value;
		}
	}

	/// <summary>
	/// Cache the name and value strings from the last Set call so SetStatSelected can recolor them
	/// without being passed the stat again. Before any Set call they are empty, so the labels show
	/// only color tags.
	/// </summary>
	string _currStatType = string.Empty;
	string _str_currStatValue = string.Empty;
	string colorCode_green = "41B98F";
	string colorCode_yellow = "FFDB60";
	string colorCode_disable = "8C8C8C";

	public void SetCheckBox(bool active)
	{
		_objCheckBox.SetActive(active);
	}

	//미리보기가 On일때 기존 속성 정보, 미리보기 속성 정보 초기셋팅
	public void SetAllChangeInfo(PParamData_One._ID_StatInfo statType, int statValue, bool isPreview)
	{
		Utility.GetStatNameAndValueToString(statType, statValue, out _currStatType, out _str_currStatValue);

		_lblStatName.text = string.Format("[" + colorCode_yellow + "]" + _currStatType + "[-]");
		_lblValue.text = string.Format("[" + colorCode_green + "]" + _str_currStatValue + "[-]");
		// The preview label is hidden unless isPreview is true. When shown, it reads a green
		// question mark until the caller sets a result.
		_lblPreviewValue.gameObject.SetActive(isPreview);

		if (isPreview)
		{
			_lblPreviewValue.text = string.Format("[" + colorCode_green + "]?[-]");
		}
	}

	//속성 선택되었을 때 기존의 속성 및 체크박스 ON
	public void SetSelectChangeInfo(PParamData_One._ID_StatInfo statType, int statValue, bool isPreview)
	{
		Utility.GetStatNameAndValueToString(statType, statValue, out _currStatType, out _str_currStatValue);

		_lblStatName.text = string.Format("[" + colorCode_disable + "]" + _currStatType + "[-]");
		_lblValue.text = string.Format("[" + colorCode_disable + "]" + _str_currStatValue + "[-]");

		// SetStatSelected rewrites both labels afterwards. With isPreview true the row ends with
		// gray text and the checkbox shown; with it false, it gets a yellow name, a green value
		// and no checkbox.
		SetCheckBox(isPreview);
		SetStatSelected(!(isPreview));
	}

	//이미 선택된 속성 슬롯을 토글링 할때마다 색상변경
	public void SetStatSelected(bool isSelect)
	{
		// Selected rows use yellow for the name and green for the value; unselected rows use the
		// gray disable color for both.
		string nameColor = isSelect ? colorCode_yellow : colorCode_disable;
		string valueColor = isSelect ? colorCode_green : colorCode_disable;

		_lblStatName.text = string.Format("[" + nameColor + "]" + _currStatType + "[-]");
		_lblValue.text = string.Format("[" + valueColor + "]" + _str_currStatValue + "[-]");
	}

	public void Clear()
	{
		_currStatType = string.Empty;
		_str_currStatValue = string.Empty;

		_lblStatName.text = string.Empty;
		_lblValue.text = string.Empty;

		// Only the preview label is null-checked. The checkbox and the preview label's active
		// state are left unchanged.
		if (_lblPreviewValue != null)
		{
			_lblPreviewValue.text = string.Empty;
		}
	}
}
}
