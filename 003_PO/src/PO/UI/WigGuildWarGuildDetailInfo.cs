/*
 * Shows one guild's card in the guild war screen: name, front and back emblem textures, war
 * points, and a win rate with record line. A shared slot holds either a live player count or a
 * win/lose/draw image. The three Show methods switch that slot between hidden, count and result.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
	public class WigGuildWarGuildDetailInfo : Widget
	{
		[SerializeField]
		private UILabel _guildName;

		[SerializeField]
		private UISprite _resultImg;

		[SerializeField]
		private UITexture _guildMarkBack;

		[SerializeField]
		private UITexture _guildMarkFront;

		[SerializeField]
		private UILabel _playMemeber;

		[SerializeField]
		private UILabel _guildWarPoint;

		[SerializeField]
		private UILabel _guildWarRecord;

		public WigGuildWarGuildDetailInfo()
			: base(PO.UpdateType.None)
		{
		}

		public void SetGuildInfo(string guildName, string guildIcon_front, string guildIcon_back, int guildWarPoint, int winCount, int loseCount, int drawCount)
		{
			_guildName.text = guildName;
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(guildIcon_front);
			// A missing icon disables that texture and logs the path, so the card still draws
			// without it.
			if (icon != null)
			{
				_guildMarkFront.enabled = true;
				_guildMarkFront.mainTexture = icon;
			}
			else
			{
				_guildMarkFront.enabled = false;
				Logger.error("길드전에 참가한 길드아이콘(앞) 로드실패 - path : {0}", guildIcon_front);
			}
			Texture icon2 = SingletonMB<ResourceManager>.Instance.GetIcon(guildIcon_back);
			if (icon2 != null)
			{
				_guildMarkBack.enabled = true;
				_guildMarkBack.mainTexture = icon2;
			}
			else
			{
				_guildMarkBack.enabled = false;
				Logger.error("길드전에 참가한 길드아이콘(뒤) 로드실패 - path : {0}", guildIcon_back);
			}
			// N0 gives a whole number with group separators from the utility culture, for example
			// 12345 as 12,345 in a culture that groups with commas.
			_guildWarPoint.text = guildWarPoint.ToString("N0", Utility.GetCultureInfo());
			int totalCount = winCount + loseCount + drawCount;
			// Zero games gives 0 instead of dividing by zero. With 3 wins, 1 loss and 0 draws, the
			// rate is 0.75, which {0:P} shows as a two-decimal percentage in the current culture,
			// followed by a newline before the record text.
			float winRate = ((totalCount != 0) ? ((float)winCount / (float)totalCount) : 0f);
			string winRateText = string.Format("{0:P}\n", winRate);
			string recordText = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILDBATTLE_RECORD), totalCount, winCount, loseCount, drawCount);
			_guildWarRecord.text = winRateText + recordText;
		}

		public void ShowOnlyGuildInfo()
		{
			_resultImg.enabled = false;
			_playMemeber.enabled = false;
		}

		public void ShowUerCount(int cur, int max)
		{
			_resultImg.enabled = false;
			_playMemeber.enabled = true;
			_playMemeber.text = string.Format("{0} {1}/{2}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILDWAR_INFO_PROGRESS_PLAYERCOUNT), cur, max);
		}

		public void ShowGuildwarResult(PParam3.PParamData_One.GameClearType clearType)
		{
			_resultImg.enabled = true;
			_playMemeber.enabled = false;
			string text = string.Empty;
			// A clear type outside these three leaves the sprite name empty.
			switch (clearType)
			{
			case PParam3.PParamData_One.GameClearType.GCT_Win:
				text = "win_txt";
				break;
			case PParam3.PParamData_One.GameClearType.GCT_Lose:
				text = "lose_txt";
				break;
			case PParam3.PParamData_One.GameClearType.GCT_Draw:
				text = "Draw_txt";
				break;
			}
			_resultImg.spriteName = text;
			_resultImg.MakePixelPerfect();
		}
	}
}
