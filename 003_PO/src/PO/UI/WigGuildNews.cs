/*
 * Shows the guild news log in one scrollable label. Init registers Refresh as the news callback of
 * Logic.Guild, and Leave removes it. Refresh joins every news string with no separator and scrolls
 * back to the start.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Web;

namespace PO.UI {
	class WigGuildNews : Widget {
		[SerializeField]
		UIScrollView _scrollView;

		[SerializeField]
		UILabel _lblNews;


		public WigGuildNews() : base(UpdateType.None) { }


		protected override void Awake()
		{
			base.Awake();

			// Keeps the label's box collider sized to its text.
			_lblNews.autoResizeBoxCollider = true;
		}
		public void Init()
		{
			Logic.Guild.NewsRefreshCallback = () =>
			{
				Refresh();
			};
		}

		public void Leave()
		{
			Logic.Guild.NewsRefreshCallback = null;
		}

		public void Refresh()
		{
			_SetData();
		}

		void _SetData()
		{
			List<string> guildNewsList = Account.Instance.GuildContainer.GetGuildNewsList();

			string strLog = "";
			for (int i = 0; i < guildNewsList.Count; i++)
			{
				strLog += guildNewsList[i];
				
			}
			_lblNews.text = strLog;
			_scrollView.ResetPosition();
		}
	}
}
