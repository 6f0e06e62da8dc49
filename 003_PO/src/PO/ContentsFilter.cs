/*
 * Keeps static block lists for languages, content types and community languages, fills them from a
 * parsed configuration object, and answers membership queries. Parsing first empties every list
 * and picks one section by key. Each _Parsing_ step then reads a string array under its own key
 * and converts each string to an enum value, logging and skipping any that fail. Values Init added
 * are therefore gone after Parsing unless the configuration lists them again. The IsBlock_ queries
 * answer false whenever Config.IS_EDITOR is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace PO
{
	public class ContentsFilter
	{
		/// <summary>
		/// These lists are static, so every caller shares them, and values are added without a
		/// duplicate check.
		/// </summary>
		private static List<PParam3.PParamData_One.LanguageType> _list_language_block = new List<PParam3.PParamData_One.LanguageType>();
		private static List<CONTENTS_BLOCK_TYPE> _list_content_block = new List<CONTENTS_BLOCK_TYPE>();
		private static List<PParam3.PParamData_One.LanguageType> _list_comunity_block = new List<PParam3.PParamData_One.LanguageType>();
		// 베타 기능
		private static List<BETA_FLAG> _list_beta_flag = new List<BETA_FLAG>();

		#region Init & Parsing
		/// <summary>
		/// Blocks every LanguageType except LT_SimpleChinese and adds the RVR beta flag. Calling it
		/// twice adds each value twice, which leaves the Contains checks unchanged.
		/// </summary>
		static public void Init()
		{
			// 언어
			var check_languages = Enum.GetValues(typeof(PParam3.PParamData_One.LanguageType));
			foreach (var t in check_languages)
			{
				// 중국어는 막지 않는다.
				if ((PParam3.PParamData_One.LanguageType)t == PParam3.PParamData_One.LanguageType.LT_SimpleChinese)
					continue;

				_list_language_block.Add((PParam3.PParamData_One.LanguageType)t);
			}

			// 베타 기능
			_list_beta_flag.Add(BETA_FLAG.RVR);
		}

		static public void Parsing(object entire_object, GameObject smart_beat_gameobject)
		{
			ClearFillter();

			// entire_object must be a Dictionary<string, object>, and the chosen section must
			// itself be a Dictionary<string, object>.
			Dictionary<string, object> dict_entire_object	= entire_object as Dictionary<string, object>;

			string version_string = GetContentFilterVersion(dict_entire_object);
			var dict_contents = dict_entire_object[version_string] as Dictionary<string, object>;
			_Parsing_Language(dict_contents);
			_Parsing_Contents(dict_contents);
			_Pasing_Comunity(dict_contents);
			_Parsing_SmartBeat(dict_contents, smart_beat_gameobject);
			_Parsing_LogError(dict_contents);
		}

		/// <summary>
		/// 현재 빌드의 버전을 얻는다.
		/// </summary>
		/// <param name="dic_entire"></param>
		/// <returns></returns>
		static string GetContentFilterVersion(Dictionary<string, object> dic_entire)
		{
			// Uses the key built from currentBuild when it exists, otherwise the first key the
			// dictionary enumerates. Enumerable.First throws InvalidOperationException when the
			// dictionary is empty.
			string result_version = string.Empty;

			int currentBuild = 104;
			string key = string.Format("Contents_Filter_{0}", currentBuild);
			if (dic_entire.ContainsKey(key))
				result_version = key;
			else
				result_version = dic_entire.Keys.First();

			return result_version;
		}
		
		static public void ClearFillter()
		{
			_list_language_block.Clear();
			_list_content_block.Clear();
			_list_comunity_block.Clear();
			_list_beta_flag.Clear();
		}

		static private void _Parsing_SmartBeat(Dictionary<string, object> dic_contents, GameObject smart_beat_gameobject)
		{
			object object_smart_beat;
			if (dic_contents.TryGetValue("SmartBeat_OnOff", out object_smart_beat))
			{
				var smart_beat = object_smart_beat as string;
				var on_off = smart_beat != null && smart_beat.ToUpper().Equals("ON");
			}
		}

		static private void _Parsing_LogError(Dictionary<string, object> dic_contents)
		{
			object object_log_error;
			// A missing key enables error logging. A present value enables it only when it is a
			// string equal to ON in any letter case, so "on" enables it while "off" or a
			// non-string value disables it.
			if (dic_contents.TryGetValue("LogError_OnOff", out object_log_error))
			{
				var sbootstrap_logic = object_log_error as string;
				if( sbootstrap_logic != null && sbootstrap_logic.ToUpper().Equals("ON"))
					Logger.SetErrorLogEnable(true);
				else
					Logger.SetErrorLogEnable(false);
			}
			else
			{
				Logger.SetErrorLogEnable(true);
			}
		}

		// 차단 언어
		static private void _Parsing_Language(Dictionary<string, object> dic_contents)
		{
			object object_laugage_type;
			// The key must match exactly as spelled here, and the value must be a string[]. Any
			// other type makes the method return without adding or logging anything.
			if(dic_contents.TryGetValue("Language_Bock", out object_laugage_type))
			{
				var string_list = object_laugage_type as string[];
				if (string_list == null)
					return;

				foreach(var t in string_list)
				{
					try
					{
						var block_type = t.stringToEnum<PParam3.PParamData_One.LanguageType>();
						_list_language_block.Add(block_type);
					}
					catch (Exception e)
					{
						Logger.error("PParamData_One.LanguageType 에 없는 값이 입력되었습니다. {0} : {1}", t, e);
					}
				}
			}
		}

		// 차단 컨텐츠
		static private void _Parsing_Contents(Dictionary<string, object> dic_contents)
		{
			object object_content_type;
			if (dic_contents.TryGetValue("Contents_Block", out object_content_type))
			{
				var string_list = object_content_type as string[];
				if (string_list == null)
					return;

				foreach (var t in string_list)
				{
					try
					{
						var block_type = t.stringToEnum<CONTENTS_BLOCK_TYPE>();
						_list_content_block.Add(block_type);
					}
					catch (Exception e)
					{
						Logger.error("CONTENTS_BLOCK_TYPE 에 없는 값이 입력되었습니다. {0} : {1}", t, e);
					}
				}
			}
		}

		// 커뮤니티 차단 언어
		static private void _Pasing_Comunity(Dictionary<string, object> dic_contents)
		{
			object object_plaing_pet_laugage_type;
			if(dic_contents.TryGetValue("Comunity_Block", out object_plaing_pet_laugage_type))
			{
				var string_list = object_plaing_pet_laugage_type as string[];
				if (string_list == null)
					return;

				foreach (var t in string_list)
				{
					try
					{
						var block_type = t.stringToEnum<PParam3.PParamData_One.LanguageType>();
						_list_comunity_block.Add(block_type);
					}
					catch (Exception e)
					{
						Logger.error("PParamData_One.LanguageType 에 없는 값이 입력되었습니다. {0} : {1}", t, e);
					}
				}
			}
		}

		[Obsolete]
		static private void _Parsing_Beta(Dictionary<string, object> dic_contents)
		{
			object object_beta;
			if (dic_contents.TryGetValue("Beta_Flag", out object_beta))
			{
				var string_list = object_beta as string[];
				if (string_list == null)
					return;

				foreach (var t in string_list)
				{
					try
					{
						var block_type = t.stringToEnum<BETA_FLAG>();
						_list_beta_flag.Add(block_type);
					}
					catch (Exception e)
					{
						Logger.error("BETA_FLAG 에 없는 값이 입력되었습니다. {0} : {1}", t, e);
					}
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Outside the editor, the answer is whether the list filled by Init or Parsing contains
		/// the value.
		/// </summary>
		static public bool IsBlock_Language(PParam3.PParamData_One.LanguageType language_block_type)
		{
			if (Config.IS_EDITOR)
				return false;

			if (_list_language_block.Contains(language_block_type))
				return true;

			return false;
		}

		static public bool IsBlock_Contents(CONTENTS_BLOCK_TYPE content_block_type)
		{
			if (Config.IS_EDITOR)
				return false;

			if (_list_content_block.Contains(content_block_type))
				return true;

			return false;
		}

		static public bool IsBlock_Comunity(PParam3.PParamData_One.LanguageType language_block_type)
		{
			if (Config.IS_EDITOR)
				return false;

			if (_list_comunity_block.Contains(language_block_type))
				return true;

			return false;
		}

		/// <summary>
		/// Casts the number straight to LanguageType, so a number with no named member is not found
		/// and gives false.
		/// </summary>
		static public bool IsBlock_Comunity(int languageType)
		{
			return IsBlock_Comunity((PParam3.PParamData_One.LanguageType)languageType);
		}
	}
}
