/*
 * Shows one hero slot card in a closed look when the level is 0 and an opened look for any other
 * level, and slides the card sideways when it is selected or deselected. setInfo fills the labels
 * and chooses the look. select swaps the frame sprites by hero class and starts the matching
 * slide, and the slides return the card to its rest position only when they alternate.
 */
using PParam3;
using UnityEngine;

namespace PO.UI
{
public class CharacterUIHeroSlot : MonoBehaviour
{
	public long HeroIdx { get; private set; }


	[SerializeField] PParamData_One._ID_Hero heroID;
	public PParamData_One._ID_Hero HeroID { get { return heroID; } }

	[SerializeField] GameObject openedGO;
	[SerializeField] GameObject closedGO;

	[SerializeField] UILabel openedLevelLabel;
	[SerializeField] UILabel openedNameLabel;
	[SerializeField] UILabel openedLastZoneNameLabel;

	[SerializeField] UILabel closedNameLabel;
	[SerializeField] UILabel closedLastZoneNameLabel;

	/// <summary>
	/// Hides both looks and clears the opened labels; the closed labels are not cleared here, but
	/// setInfo overwrites whichever name and zone labels it picks.
	/// </summary>
	private void _Init()
	{
		openedGO.SetActive(false);
		closedGO.SetActive(false);

		openedLevelLabel.text = string.Empty;
		openedNameLabel.text = string.Empty;
		openedLastZoneNameLabel.text = string.Empty;
	}

	public void setInfo(long hero_idx, int level, string name, string last_zone_name)
	{
		_Init();

		HeroIdx = hero_idx;

		UILabel nameLabel = null;
		UILabel zoneNameLabel = null;

		// Level 0 picks the closed look and its labels. Any other level, negative included, is
		// formatted into the opened look.
		if (level == 0)
		{
			openedGO.SetActive(false);
			closedGO.SetActive(true);

			nameLabel = closedNameLabel;
			zoneNameLabel = closedLastZoneNameLabel;
		}
		else
		{
			var zoneLevelFormat = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292); // 캐릭터슬롯목록_레벨_Lv.{0} 
			openedLevelLabel.text = string.Format(zoneLevelFormat, level);

			openedGO.SetActive(true);
			closedGO.SetActive(false);

			nameLabel = openedNameLabel;
			zoneNameLabel = openedLastZoneNameLabel;
		}

		nameLabel.text = name;
		zoneNameLabel.text = last_zone_name;
	}

	bool _selected;

	/// <summary>
	/// Returns early when the state is unchanged, so repeated calls do not stack slides. Because
	/// _selected starts false, a first select(false) does nothing.
	/// </summary>
	public void select(bool selected)
	{
		if (_selected == selected)
			return;

		_selected = selected;

		var suffix = string.Empty;
		// Heroes other than these three get no suffix and use the base sprite names.
		switch (heroID)
		{
			case PParamData_One._ID_Hero.H_Warrior: suffix = "_01"; break;
			case PParamData_One._ID_Hero.H_Assassin: suffix = "_02"; break;
			case PParamData_One._ID_Hero.H_Mage: suffix = "_03"; break;
		}


		if (selected)
		{
			_selectTween();
			_swichSelectFrame("button_character_select" + suffix, "button_character_lock_select" + suffix);
		}
		else
		{
			_deseleteTween();
			_swichSelectFrame("button_character" + suffix, "button_character_lock" + suffix);
		}
	}

	private void _selectTween()
	{
		var running = this.gameObject.GetComponent<TweenPosition>();
		var position = (running != null && running.enabled) ? running.to : this.gameObject.transform.localPosition;
		// Slides the card 90 to the left from where it rests, or from where a running slide ends;
		// a deselect slides it 90 right, so the pair has to alternate.
		var toPosition = position + Vector3.left * 90;

		var t = TweenPosition.Begin(this.gameObject, 0.3f, toPosition);
		t.method = UITweener.Method.CubicOut;
	}

	/// <summary>
	/// Like the select slide, it starts from a running slide's target, so a quick toggle lands back
	/// at rest. From rest at x 0, select aims at -90, and a deselect during that slide reads -90
	/// and aims at 0.
	/// </summary>
	private void _deseleteTween()
	{
		var running = this.gameObject.GetComponent<TweenPosition>();
		var position = (running != null && running.enabled) ? running.to : this.gameObject.transform.localPosition;
		var toPosition = position + Vector3.right * 90;

		var t = TweenPosition.Begin(this.gameObject, 0.3f, toPosition);
		t.method = UITweener.Method.CubicOut;
	}

	/// <summary>
	/// Both sprites are set so that whichever look setInfo chose shows the matching frame.
	/// </summary>
	void _swichSelectFrame(string opened_sprite, string closed_sprite)
	{
		openedGO.GetComponent<UISprite>().spriteName = opened_sprite;
		closedGO.GetComponent<UISprite>().spriteName = closed_sprite;
	}
}
}
