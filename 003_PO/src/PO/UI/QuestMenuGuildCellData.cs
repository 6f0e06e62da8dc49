/*
 * Holds the guild quest record and SimpleQuestInfo that one guild quest row is bound to.
 */
namespace PO.UI {
	using System;
	using Shared;
	using PO;

	public class QuestMenuGuildCellData : IReuseCellData {
		public int Index { get; set; }
		public bool Selected { get; set; }
		public GuildQuestData QuestData { get; set; }
		public SimpleQuestInfo SimpleQuestInfo { get; set; }
	}
};
