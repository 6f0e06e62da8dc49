/*
 * Holds emotion animation names keyed by ID, plus the current hero's emotion and emoticon table
 * rows, all created empty by the constructor. Clear empties all three collections and then sets
 * them to null, so they must be reassigned before any further use.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;

namespace PO
{
	public class SocialActionContainer
	{
		public Dictionary<int, string> AllEmototionAniNames
		{
			get; set;
		}
		public List<Data_SocialActionInfo> CurrentHeroEmotionPParamDatas
		{
			get; set;
		}
		public List<Data_SocialActionInfo> CurrentHeroEmoticonPParamDatas
		{
			get; set;
		}
		public SocialActionContainer()
		{
			AllEmototionAniNames = new Dictionary<int, string>();
			CurrentHeroEmotionPParamDatas = new List<Data_SocialActionInfo>();
			CurrentHeroEmoticonPParamDatas = new List<Data_SocialActionInfo>();
		}
		public void Clear()
		{
			AllEmototionAniNames.Clear();
			AllEmototionAniNames = null;
			CurrentHeroEmotionPParamDatas.Clear();
			CurrentHeroEmotionPParamDatas = null;
			CurrentHeroEmoticonPParamDatas.Clear();
			CurrentHeroEmoticonPParamDatas = null;
		}
	}
}
