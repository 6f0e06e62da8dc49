/*
 * Shows the current hero's alliance standing: class title and icons, a progress slider, the next
 * class or rank text, and today's and this week's kill, assist and point counts. Awake empties the
 * slider and picks the alliance image from the account's alliance. Refresh then fills the class
 * and rank section and the point counts. Classes whose Index reaches that of class 111285 show
 * rank or percentile text and a full MAX slider. Lower classes show the next class name and honor
 * progress within the current AllianceHonor tier.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
    public class WigAllianceInfo : Widget
    {
		[SerializeField]
		private UILabel _title;
		[SerializeField]
		private UITexture _classIcon;
		[SerializeField]
		private UITexture _classIconBG;
		[SerializeField]
		private UILabel _slideLable;
		[SerializeField]
		private UISprite _slideForground;
		[SerializeField]
		private UISlider _slider;
		[SerializeField]
		private UITexture _allianceImg;
		[SerializeField]
		private UILabel _todayKill;
		[SerializeField]
		private UILabel _todayAss;
		[SerializeField]
		private UILabel _todayPoint;
		[SerializeField]
		private UILabel _weeksKill;
		[SerializeField]
		private UILabel _weeksAss;
		[SerializeField]
		private UILabel _weeksPoint;
		[SerializeField]
		private UILabel _labelNextAlliance;
		[SerializeField]
		private UILabel _labelCenterAllianceTitle;
		[SerializeField]
		private UILabel _labelBottomAllianceTitle;

		public WigAllianceInfo() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// The slider starts empty until Refresh sets it.
			_slider.value = 0.0f;

			AllianceType allianceType = Singleton<Account>.Instance.CurrentAlliance;
			if (allianceType == AllianceType.Arkand)
			{
				_allianceImg.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_2");
			}
			else if (allianceType == AllianceType.Belzabue)
			{
				_allianceImg.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_2");
			}
			else
			{
				// Any other alliance type logs an error and leaves the image unset.
				Logger.error("진영을 알 수 없다. type:{0}", allianceType);
			}
		}

		public void Refresh(int totalRanker, Shared.AllianceData data, Shared.AllianceRankData rankData)
        {
            _SetRankAndClassInfo(totalRanker, data, rankData);
            _SetData_AlliancePoint(data);
        }

		private void _SetRankAndClassInfo(int totalRanker, Shared.AllianceData data, Shared.AllianceRankData rankData)
		{
			PParam3.PParamData_One.Data_AllianceClasses classData = PParam.Instance.GetData_AllianceClasses(data.ClassesPParamID);
			// Without class data nothing in this section is updated.
			if (classData == null)
			{
				Logger.error("AllianceClasses pparam 데이타를 찾을수 없다, {0}", data.ClassesPParamID);
                return;
			}
			
			string text = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, classData.ID);
			_title.text = text;
			_classIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(classData.IconName);
			_classIconBG.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(classData.IconFrameName);

            // The Index of this fixed class is the threshold from which ranks are shown instead of
            // honor progress.
            var displayRankAllianceClass = PParam.Instance.GetData_AllianceClasses(111285);
            if (classData.Index >= displayRankAllianceClass.Index && rankData.Rank > 0)
            {
                // Ranks 1 to 100 show plainly; higher ranks show the percentile (rank - 100) /
                // (totalRanker - 100) * 100, e.g. rank 600 of 1100 gives 50.
                if (rankData.Rank >= 1 && rankData.Rank <= 100)
                {
                    _labelNextAlliance.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING, rankData.Rank);
				}
				else
				{
					int standardRank = totalRanker - 100;
					// A total of 100 or fewer would divide by zero or a negative value, so the
					// plain rank is shown after logging.
					if (standardRank <= 0)
					{
						Logger.error("서버로부터 받은 totalCount(랭크집계인원) 이 문제있다, {0}", totalRanker);
                        _labelNextAlliance.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING, rankData.Rank);
					}
					else
					{
                        float percent = ((float)(rankData.Rank - 100) / (float)standardRank) * 100.0f;
						_labelNextAlliance.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_INFO_RANK_RATIO, rankData.Rank, percent);
					}
				}

				// Ranked classes have no further honor goal, so the slider is full and labelled
				// MAX, and the method returns before the honor calculation.
				_slider.value = 1.0f;
				_slideForground.spriteName = "window_15";
				_slideLable.text = "MAX";

				_labelCenterAllianceTitle.text = StringTable.GetString(112203);
				_labelBottomAllianceTitle.text = StringTable.GetString(307516);

				return;
			}
			else if (classData.Index >= displayRankAllianceClass.Index)
            {
				// 랭킹정보가 없는 경우
				_labelCenterAllianceTitle.text = StringTable.GetString(112203);
				_labelBottomAllianceTitle.text = StringTable.GetString(307519);
				_labelNextAlliance.text = StringTable.GetString(307518);

				// Same full MAX slider as the ranked case; only the title and next-class texts
				// differ.
				_slider.value = 1.0f;
				_slideForground.spriteName = "window_15";
				_slideLable.text = "MAX";

				return;
			}
            else
            {
				_labelCenterAllianceTitle.text = StringTable.GetString(299901);
				_labelBottomAllianceTitle.text = StringTable.GetString(112201);
                // Only classes below the threshold go on to the honor progress calculation below.
                _SetNextAllianceNameOrRank(data);
            }

         
            // honorData is read below without a null check, so every class below the threshold
            // needs a linked AllianceHonor entry.
            PParam3.PParamData_One.Data_AllianceHonor honorData = PParam.FindData<int, PParam3.PParamData_One.Data_AllianceHonor>(PParam.Instance.GetAllData_AllianceHonor(), v => v.LinkedClass == data.ClassesPParamID);
            int allianceCurrentHonor = 0;
            // The previous tier's NextAccHonor is where the current tier began; for the first tier
            // (Index 1) the start stays 0.
            foreach (var e in PParam.Instance.GetAllData_AllianceHonor())
            {
                var honor = e.Value;
                if (honorData.Index > 1 && honor.Index == honorData.Index - 1)
                {
                    allianceCurrentHonor = honor.NextAccHonor;
                    break;
                }
            }

            // Example: the previous tier ends at 1,000, the current tier's NextAccHonor is 3,000
            // and AccHonor is 1,500, so the label reads 500 / 2,000 and the slider is 0.25.
            int currentHonor = data.AccHonor - allianceCurrentHonor;
            int standardHonor = honorData.NextAccHonor - allianceCurrentHonor;
            CultureInfo ci = Utility.GetCultureInfo();
            string text1 = string.Format(ci, "{0:N0}", currentHonor);
            string text2 = string.Format(ci, "{0:N0}", standardHonor);
            _slideLable.text = string.Format("{0} / {1}", text1, text2);

            _slider.value = (float)currentHonor / (float)standardHonor;
            _slideForground.spriteName = "window_10";
        }

		private void _SetData_AlliancePoint(Shared.AllianceData data)
		{
            CultureInfo cultureInfo = Utility.GetCultureInfo();
            _todayKill.text = string.Format(cultureInfo, "{0:N0}", data.ToDay.KillCount);
            _todayAss.text = string.Format(cultureInfo, "{0:N0}", data.ToDay.AssistCount);
            // Param1 of the daily and weekly records is shown as the point count.
            _todayPoint.text = string.Format(cultureInfo, "{0:N0}", data.ToDay.Param1);
            _weeksKill.text = string.Format(cultureInfo, "{0:N0}", data.Weekly.KillCount);
            _weeksAss.text = string.Format(cultureInfo, "{0:N0}", data.Weekly.AssistCount);
            _weeksPoint.text = string.Format(cultureInfo, "{0:N0}", data.Weekly.Param1);
        }

        private void _SetNextAllianceNameOrRank(Shared.AllianceData data)
        {
            var pparamClass = PParam.Instance.GetData_AllianceClasses(data.ClassesPParamID);
            if(pparamClass == null)
            {
                Logger.error("AllianceClasses pparam 데이타를 찾을수 없다, {0}", data.ClassesPParamID);
                return;
            }

            // The next class is the one whose Index is one higher; when none exists the max-class
            // text is shown instead.
            PParam3.PParamData_One.Data_AllianceClasses nextAllianceClass = PParam.FindData<int, PParam3.PParamData_One.Data_AllianceClasses>(PParam.Instance.GetAllData_AllianceClasses(), v => v.Index == pparamClass.Index + 1);
            if(nextAllianceClass == null)
            {
                _labelNextAlliance.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_MAX_CLASS);
                return;
            }
            
            string nextClassName = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, 0, nextAllianceClass.ID);
            _labelNextAlliance.text = nextClassName;
        }
	}
}
