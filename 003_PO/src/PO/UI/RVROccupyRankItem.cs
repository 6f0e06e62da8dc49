using System;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// One fixed row of the occupation rank board (the leader row or a ranked row). SetData(null)
	/// leaves the row empty; touching a filled row hands the hero's HIDX and name to the touch
	/// callback.
	/// </summary>
	public class RVROccupyRankItem : MonoBehaviour
	{
		[SerializeField]
		private GameObject _objContents;
		[SerializeField]
		private UISprite _spriteJob;
		[SerializeField]
		private UILabel _labelName;
		[SerializeField]
		private UILabel _labelKillPoint;
		[SerializeField]
		private UILabel _labelHelpPoint;
		[SerializeField]
		private GameObject _objLeaderMark;

		private OccupyHeroResult _data;
		private Action<long, string> _touchCallback;

		void Awake()
		{
			// The whole row is the touch target; a touch on an empty row does nothing.
			ButtonHandler.Click(gameObject, _OnTouch);
		}

		public void SetData(OccupyHeroResult data)
		{
			// Kept even when null, so a cleared row stops answering touches.
			_data = data;

			if (_objContents != null)
				_objContents.SetActive(data != null);

			if (data == null)
				return;

			if (_objLeaderMark != null)
				_objLeaderMark.SetActive(data.bLeader);

			if (_labelName != null)
				_labelName.text = data.HeroName;

			// Counts are grouped by the game's culture, e.g. 12345 shows as 12,345 under English
			// rules.
			System.Globalization.CultureInfo ci = Utility.GetCultureInfo();
			if (_labelKillPoint != null)
				_labelKillPoint.text = string.Format(ci, "{0:N0}", data.KillCount);
			if (_labelHelpPoint != null)
				_labelHelpPoint.text = string.Format(ci, "{0:N0}", data.AssistCount);

			if (_spriteJob != null)
			{
				// Any other hero id leaves the sprite the row had before.
				switch ((PParamData_One._ID_Hero)data.HeroPParamID)
				{
					case PParamData_One._ID_Hero.H_Warrior:
						_spriteJob.spriteName = "icon_warrior_m"; break;
					case PParamData_One._ID_Hero.H_Assassin:
						_spriteJob.spriteName = "icon_assassin_m"; break;
					case PParamData_One._ID_Hero.H_Mage:
						_spriteJob.spriteName = "icon_magician_m"; break;
					case PParamData_One._ID_Hero.H_Gunslinger:
						_spriteJob.spriteName = "icon_gunslinger_m"; break;
				}
			}
		}

		public void SetTouchCallback(Action<long, string> touchCallback)
		{
			_touchCallback = touchCallback;
		}

		public void Clear()
		{
			SetData(null);
			// The callback is dropped too, so a reused row never calls its previous owner.
			SetTouchCallback(null);
		}

		private void _OnTouch(ButtonHandler handler)
		{
			if (_data == null || _touchCallback == null)
				return;

			_touchCallback(_data.HIDX, _data.HeroName);
		}
	}
}
