/*
 * Resolves display text for game data by table, column and row id: under the Korean language
 * setting straight from the loaded PParam rows, and under any other setting from a translation
 * store built out of a serialized language file. InitAnotherLanguageText must run before
 * non-Korean lookups. It deserializes a string-to-string dictionary through a type-restricting
 * binder and fills a jagged array of per-table, per-column id-to-text dictionaries, using
 * reflection over TextInfo classes to turn table and column names into indexes. The central
 * GetString(table, column, id) reads that store and, for missing or untranslated entries, falls
 * back to the source text, a few hard-coded Chinese shop names, or a marked source string. The
 * public helpers format, join or patch text on top of it, and a long run of per-table accessors
 * maps numeric columns onto row fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Linq;
using PO;
using PParam3;

namespace PO
{
    /// <summary>
    /// Every member is static, so the loaded translation store and the column-name map are shared
    /// by all callers in the process. The only writers of the store are InitAnotherLanguageText and
    /// ReplaceTranslationText.
    /// </summary>
    public class StringTable
    {
        /// <summary>
        /// Casts the generated text-table enum to its int value and defers to GetString(int), so
        /// each enum value must equal the TextTable row id it names.
        /// </summary>
        public static string GetString(PParamData_One._ID_TextTable enumValue)
        {
            return GetString((int)enumValue);
        }
        /// <summary>
        /// Reads the Desc column of the TextTable table for tableID through the three-argument
        /// GetString, so the active language and all of its fallback rules apply. Before PParam is
        /// loaded it logs an error and returns an empty string instead of touching any table data.
        /// </summary>
        public static string GetString(int tableID)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }
            return GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, tableID);
        }
        /// <summary>
        /// Enum form of the formatting lookup; the params array is passed on unchanged to the int
        /// overload, which fills it into the looked-up text.
        /// </summary>
        public static string GetString(PParamData_One._ID_TextTable enumValue, params object[] Arguments)
        {
            return GetString((int)enumValue, Arguments);
        }
        /// <summary>
        /// The looked-up text serves as a composite format string, so placeholders such as {0} in
        /// the table text are filled from Arguments. string.Format throws if the text names an
        /// index at or past Arguments.Length. It also throws on a null format, and the Korean path
        /// returns null for an id that has no row.
        /// </summary>
        public static string GetString(int tableID, params object[] Arguments)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }
            return string.Format(GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, tableID), Arguments);
        }
        /// <summary>
        /// Concatenates TextTable Desc values for the given ids with no separator, skipping any
        /// that are null or empty. Unlike GetString it reads the Desc field straight off the PParam
        /// row, so neither the language setting nor any translation fallback plays a part. With no
        /// ids it returns an empty string.
        /// </summary>
        public static string GetCombineString(params int[] tableIDs)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }

            // 128 is only the builder's starting capacity; longer results make it grow as needed.
            StringBuilder builder = new StringBuilder(128);
            for (int tableIndex = 0; tableIndex < tableIDs.Length; ++tableIndex)
            {
                string str = PParam.Instance.GetData_TextTable(tableIDs[tableIndex]).Desc;
                if (string.IsNullOrEmpty(str) == false)
                {
                    builder.Append(str);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Joins TextTable Desc values like the previous overload, but appends devideChar after a
        /// non-empty text whenever that text is not at the last position of tableIDs. Example: ids
        /// whose texts are "A", "B" and "C" with '/' give "A/B/C". The separator test uses the
        /// position in tableIDs, not the number of texts already appended.
        /// </summary>
        public static string GetCombineString(char devideChar, params int[] tableIDs)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }

            StringBuilder builder = new StringBuilder(128);
            for (int tableIndex = 0; tableIndex < tableIDs.Length; ++tableIndex)
            {
                string str = PParam.Instance.GetData_TextTable(tableIDs[tableIndex]).Desc;
                if (string.IsNullOrEmpty(str) == false)
                {
                    builder.Append(str);
                    if (tableIndex < tableIDs.Length - 1)
                        builder.Append(devideChar);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Joins caller-supplied strings rather than table ids, with a space as the default
        /// separator and the same skip-empty and position-based separator rules. Example: ("Lv",
        /// "", "10") with the default gives "Lv", a space, nothing for the empty entry, then "10",
        /// so "Lv 10". It still returns an empty string while PParam is not loaded, even though
        /// none of its inputs come from a table.
        /// </summary>
        public static string GetCombineString(char devideChar = ' ', params string[] stringArrs)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }

            StringBuilder builder = new StringBuilder(128);
            for (int strIndex = 0; strIndex < stringArrs.Length; strIndex++)
            {
                string str = stringArrs[strIndex];
                if (string.IsNullOrEmpty(str) == false)
                {
                    builder.Append(str);
                    if (strIndex < stringArrs.Length - 1)
                        builder.Append(devideChar);
                }
            }
            return builder.ToString();
        }


        /// <summary>
        /// Turns a cut-scene key name into the matching _ID_TextCutScene value through
        /// PO.Utility.stringToEnum, then reads the Desc column of the TextCutScene table for that
        /// id under the usual language and fallback rules.
        /// </summary>
        public static string GetCutSceneString(string tableStrID)
        {
            if (PParam.Instance == null)
            {
                Logger.error("Pparam 초기화 되지 않았다.");
                return "";
            }

            var intID = (int)PO.Utility.stringToEnum<PParamData_One._ID_TextCutScene>(tableStrID);
            string str = StringTable.GetString((int)PParam._Table_ID.TextCutScene, (int)PParam_TextCutScene._Column.Desc, intID);
            // A null result, which the Korean path gives for a missing row, is normalized to an
            // empty string so callers of this method never receive null.
            if (string.IsNullOrEmpty(str)) return "";
            return str;
        }
        public static string GetErrorString(int tableID)
        {
            return $"{GetString(tableID)})";
        }

        #region 타 언어 텍스트 정보 관리
        /// <summary>
        /// Translation store for the non-Korean path, indexed as [table index][column index] and
        /// then by row id. It stays null until InitAnotherLanguageText runs, and table or column
        /// slots that never received an entry also stay null, which GetString reports as errors and
        /// answers with an empty string.
        /// </summary>
        private static Dictionary<int, string>[][] _translated_language_array = null;
        /// <summary>
        /// Maps the column names of the table currently being loaded to their position in that
        /// table's TextInfo Field class. It is rebuilt whenever the loader reaches a new table name
        /// and is read only during loading.
        /// </summary>
        private static Dictionary<string, int> _column_index_dictionary = null;

        /// <summary>
        /// Loads a language file held in a Unity TextAsset by wrapping its raw bytes in a memory
        /// stream for the loader. Each call replaces everything loaded before, so edits made
        /// through ReplaceTranslationText last only until the next call.
        /// </summary>
        public static void InitAnotherLanguageText(UnityEngine.TextAsset ta)
        {
            MemoryStream ms = new MemoryStream(ta.bytes);
            _initData(ms);
            return;
        }

        /// <summary>
        /// 데이터 초기화 작업
        /// </summary>
        private static void _initData(MemoryStream ms)
        {
            // The file must hold a serialized Dictionary<string, string>; any other root type
            // fails the cast, and a type the binder refuses aborts deserialization with a
            // SerializationException. Both happen before the old store is torn down, so a failed
            // load leaves the previous translations in place.
            Dictionary<string, string> save_dictionary = (Dictionary<string, string>)new BinaryFormatter { Binder = new _LanguageDataBinder() }.Deserialize(ms);

            #region _translated_language_array 초기화 작업
            // The old store is taken apart level by level: each column dictionary is emptied and
            // dropped, then each table slot, then the outer array. Code that still holds a
            // reference to an old column dictionary therefore sees it empty rather than stale.
            if (_translated_language_array != null)
            {
                int depth1_length = 0;
                int depth2_length = 0;
                int depth1_array = _translated_language_array.Length;

                for (int depth1_index = 0; depth1_index < depth1_array; ++depth1_index)
                {
                    if (_translated_language_array[depth1_index] != null)
                    {
                        depth2_length = _translated_language_array[depth1_index].Length;

                        for (int depth2_index = 0; depth2_index < depth2_length; ++depth2_index)
                        {
                            if (_translated_language_array[depth1_index][depth2_index] != null)
                            {
                                _translated_language_array[depth1_index][depth2_index].Clear();
                                _translated_language_array[depth1_index][depth2_index] = null;
                            }
                        }
                    }

                    _translated_language_array[depth1_index] = null;
                }

                _translated_language_array = null;
            }
            #endregion

            _column_index_dictionary = new Dictionary<string, int>();
            // A fresh array with 86 table slots. Table indexes read from the TextInfo classes must
            // be below this length, and a slot receives its column array only when its table first
            // appears in the file.
            _translated_language_array = new Dictionary<int, string>[86][];

            string tableName = string.Empty;
            string columnName = string.Empty;
            string translatedStr = string.Empty;
            int id = 0;

            // tableIndex, field_infos and beforeTable carry over between iterations, so
            // consecutive entries of one table reuse the reflection work done for the first of
            // them; beforeTable starting empty forces that work on the first entry.
            int tableIndex = -1;
            int columnIndex = -1;
            string beforeTable = string.Empty;

            FieldInfo[] field_infos = null;

            // Each key encodes table, column and id, and each value is the translated text;
            // entries with a null or empty key are skipped before parsing.
            foreach (KeyValuePair<string, string> data in save_dictionary)
            {
                if (string.IsNullOrEmpty(data.Key))
                    continue;

                m_ParseData(data.Key, out tableName, out columnName, out id);

                translatedStr = data.Value;

                // Reflection runs only when the table name differs from the previous entry's. The
                // table's static Type field supplies its index, and the public fields of its
                // nested Field class supply the column names. The position of a field in the
                // GetFields result, not any field value, becomes the column index stored here.
                if (beforeTable != tableName)
                {
                    tableIndex = m_FindTableIndex(tableName);
                    beforeTable = tableName;

                    // Type.GetType with a name that is not assembly-qualified searches only the
                    // calling assembly and the core library, so the TextInfo classes must live in
                    // the same assembly as this code.
                    field_infos = Type.GetType($"TextInfo.{tableName}+Field").GetFields();

                    if (tableIndex < _translated_language_array.Length && field_infos != null)
                        _translated_language_array[tableIndex] = new Dictionary<int, string>[field_infos.Length];

                    // The name map is cleared rather than reallocated, so at any moment it holds
                    // only the columns of the table being processed.
                    _column_index_dictionary.Clear();

                    for (int index = 0; index < field_infos.Length; ++index)
                        _column_index_dictionary.Add(field_infos[index].Name, index);
                }

                // A column name that the table's Field class does not declare is logged and that
                // entry dropped; loading continues with the next entry.
                if (_column_index_dictionary.TryGetValue(columnName, out columnIndex) == false)
                {
                    Logger.error("Column Index{0} 에 대한 번역 데이터 초기화 실패!!, Column Index를 얻어올 수 없습니다! ", columnIndex);
                    continue;
                }

                // Column dictionaries are created on the first entry for that column, so columns
                // without any translation in the file stay null.
                if (columnIndex < _translated_language_array[tableIndex].Length && _translated_language_array[tableIndex][columnIndex] == null)
                    _translated_language_array[tableIndex][columnIndex] = new Dictionary<int, string>();

                // The first text for a given table, column and id wins. A repeated id only logs a
                // request to regenerate the language bytes from current PParam data, and the later
                // text is ignored.
                if (!_translated_language_array[tableIndex][columnIndex].ContainsKey(id))
                    _translated_language_array[tableIndex][columnIndex].Add(id, translatedStr);
                else
                    Logger.error("Language Bytes 파일을 최신으로 갱신이 필요합니다. 최신 Revision의 PParam 테이블 데이터에서 _Run_For_LanguageTable.bat과 _Run_For_LanguageBytes.bat를 차례로 실행해주십시오.");
            }
            return;
        }

        /// <summary>
        /// Limits what BinaryFormatter may instantiate while reading the language file. The type is
        /// resolved from the assembly and type names found in the stream and is rejected with a
        /// SerializationException unless _IsAllowedType accepts it.
        /// </summary>
        private sealed class _LanguageDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                if (_IsAllowedType(type))
                    return type;
                throw new SerializationException(string.Format("허용되지 않은 타입입니다: {0}", typeName));
            }

            /// <summary>
            /// Accepts a type only if it resolves and lives in the same assembly as string. From
            /// there, arrays are judged by their element type, string itself passes, and anything
            /// else must sit in System.Collections.Generic with every generic argument accepted in
            /// turn. So Dictionary&lt;string, string&gt; and KeyValuePair&lt;string, string&gt;[]
            /// pass, while a List&lt;int&gt; fails because int's namespace is System.
            /// </summary>
            private static bool _IsAllowedType(Type type)
            {
                if (type == null || type.Assembly != typeof(string).Assembly)
                    return false;
                if (type.IsArray)
                    return _IsAllowedType(type.GetElementType());
                if (type == typeof(string))
                    return true;
                if (type.Namespace != "System.Collections.Generic")
                    return false;
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!_IsAllowedType(argument))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Keeps only the part of the key before the first tab and parses that; anything after a
        /// tab is ignored, and a key with no tab is parsed whole.
        /// </summary>
        private static void m_ParseData(string p_target_string, out string tableName, out string columnName, out int id)
        {
            _get_Table_Column_ID(p_target_string.Split('\t')[0], out tableName, out columnName, out id);
            return;
        }

        /// <summary>
        /// Expects at least four backslash-separated parts: table name, column name, id text and an
        /// id kind; fewer parts throw IndexOutOfRangeException. When the fourth part is exactly
        /// "ID", the third is a name resolved through PParam.Instance.GetId, so PParam must be
        /// loaded before the language file. Otherwise the third part is parsed as a number, giving
        /// 0 when it is not one. Example: "Item\Name\1001\N" yields table "Item", column "Name", id
        /// 1001.
        /// </summary>
        private static void _get_Table_Column_ID(string targetString, out string tableName, out string columnName, out int id)
        {
            tableName = string.Empty;
            columnName = string.Empty;
            id = 0;

            string[] parseString = targetString.Split('\\');
            tableName = parseString[0];
            columnName = parseString[1];

            if (parseString[3] == "ID")
                id = PParam.Instance.GetId(parseString[2]);
            else
                int.TryParse(parseString[2], out id);

            return;
        }

        /// <summary>
        /// Reads the public static field Type of class TextInfo.{tableName} as the table's slot in
        /// _translated_language_array. A missing class or a missing field yields 0, so every
        /// unrecognized table name maps to slot 0.
        /// </summary>
        private static int m_FindTableIndex(string tableName)
        {
            Type tableClassType = Type.GetType(string.Format("TextInfo.{0}", tableName));
            if (tableClassType == null)
                {  return 0; }

            FieldInfo typeField = tableClassType.GetField("Type");
            if (typeField == null)
                { return 0; }

            return (int)typeField.GetValue(null);
        }

        /// <summary>
        /// Returns the value stored in the static field named columnName on
        /// TextInfo.{tableName}+Field, whereas the loader numbers columns by field position. An
        /// unknown table or column name yields column 0.
        /// </summary>
        public static int m_FindColumnIndex(string tableName, string columnName)
        {
            Type tableClassType = Type.GetType(string.Format("TextInfo.{0}+Field", tableName));
            if (tableClassType == null)
                { return 0; }

            FieldInfo typeField = tableClassType.GetField(columnName);
            if (typeField == null)
                { return 0; }

            return (int)typeField.GetValue(null);
        }

        /// <summary>
        /// replaceID의 replaceField 값을 tableName, columnName, targetID의 번역 데이터에 넣는다.
        /// </summary>     
        public static bool ReplaceTranslationText(string tableName, string columnName, int targetID, int replaceID, string replaceField)
        {
            // Acts only once translations are loaded. It resolves the target table and column
            // through the reflection helpers, reads column replaceField of the DataReplace table
            // for replaceID through GetString, which under a non-Korean setting means the
            // translated DataReplace entry or its fallback, and stores that text under targetID,
            // adding or overwriting. The target table and column slots must already exist from
            // loading.
            if (_translated_language_array != null)
            {
                var tableIndex = m_FindTableIndex(tableName);
                var columnIndex = m_FindColumnIndex(tableName, columnName);
                var replaceColummIndex = m_FindColumnIndex("DataReplace", replaceField);
                string newText = StringTable.GetString((int)PParam._Table_ID.DataReplace, replaceColummIndex, replaceID);
                _translated_language_array[tableIndex][columnIndex][targetID] = newText;
            }
            return false;
        }

        /// <summary>
        /// Picks the language file name from the PParam entry for languageType, then from the
        /// default language entry, and uses "EN.bytes" only when neither exists. It calls static
        /// PParam methods and does not check PParam.Instance.
        /// </summary>
        public static string GetAnotherLanguageDataFileName(PParamData_One.LanguageType languageType)
        {
            var data = PParam.getLanguageData((int)languageType);
            if (data != null) return data.LanguageDataFileName;
            var default_data = PParam.getDefaultLanguageData();
            if (default_data != null) return default_data.LanguageDataFileName;
            return "EN.bytes";
        }
        #endregion

        /// <summary>
        /// Core lookup behind every translated string in this class; the language setting is read
        /// on each call, so a change takes effect on the next lookup. Under the Korean setting the
        /// source row is read directly and may come back null for a missing row or unmapped column.
        /// Otherwise the translation store is required: a missing store, table slot or column slot
        /// logs an error and yields an empty string, so a table absent from the language file shows
        /// no text at all in other languages.
        /// </summary>
        public static string GetString(int p_table, int p_column, int p_id)
        {
            string returnString = null;

            if (Options.GetLanguageType() == PParamData_One.LanguageType.LT_Korean)
                returnString = _GetStringFromKorean(p_table, p_column, p_id);
            else
            {
                if(_translated_language_array == null)
                {
                    Logger.error("번역 데이터가 초기화 되지 않았습니다!!!");
                    return string.Empty;
                }

                if(_translated_language_array[p_table] == null)
                {
                    Logger.error("번역 데이터 {0}번째 배열이 Null 입니다.\nText.cs 파일에 명세되어 있는 Class들의 멤버 변수 Type과 일치하는 테이블 데이터 확인이 필요합니다.", p_table);
                    return string.Empty;
                }

                if(_translated_language_array[p_table][p_column] == null)
                {
                    Logger.error("번역 데이터 ({0}, {1}) 번째 배열이 Null 입니다.\nText.cs 파일에 명세되어 있는 Class들의 멤버 변수 Type과 일치하는 테이블에서 p_column 값과 일치하는 Field 클래스 데이터 확인이 필요합니다.", p_table, p_column);
                    return string.Empty;
                }

                // An id with no translation falls back in a fixed order: a hard-coded Chinese name
                // for a few shop entries beats everything, an empty source stays empty, and any
                // other source is shown with a (###) prefix and the id appended. Example: source
                // text "Sword" for id 42 becomes "(###)Sword 42", leaving untranslated entries
                // recognizable on screen.
                if (_translated_language_array[p_table][p_column].TryGetValue(p_id, out returnString) == false)
                {        
                    returnString = _GetStringFromKorean(p_table, p_column, p_id);
                    string knownFallback = _GetKnownChineseFallback(p_table, p_column, p_id);
                    if (!string.IsNullOrEmpty(knownFallback))
                    {
                        returnString = knownFallback;
                    }
                    else if (string.IsNullOrEmpty(returnString))
                    {
                        returnString = ""; // 그냥 비어 있는게 좋다;;; 
                    }
                    else
                    {
                        returnString = $"(###){returnString} {p_id}";
                    }
                }
                else if (_ShouldFallbackToSourceText(returnString))
                {
                    // A translation that exists but fails _ShouldFallbackToSourceText is replaced
                    // by the source text only when that source passes _CanUseSourceText; failing
                    // that, a known Chinese fallback is used if there is one, and otherwise the
                    // flagged translation is returned unchanged. A source that itself contains
                    // Hangul therefore never replaces it.
                    var sourceString = _GetStringFromKorean(p_table, p_column, p_id);
                    if (_CanUseSourceText(sourceString))
                    {
                        returnString = sourceString;
                    }
                    else
                    {
                        var knownFallback = _GetKnownChineseFallback(p_table, p_column, p_id);
                        if (!string.IsNullOrEmpty(knownFallback))
                        {
                            returnString = knownFallback;
                        }
                    }
                }
            }

            return returnString;
        }

        /// <summary>
        /// Flags a translated value as unusable when it is null or empty, contains either spelling
        /// of the translation-needed marker, with or without the space, or contains any Hangul
        /// syllable.
        /// </summary>
        private static bool _ShouldFallbackToSourceText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            if (value.Contains("번역 필요") || value.Contains("번역필요"))
            {
                return true;
            }

            return _ContainsKorean(value);
        }

        /// <summary>
        /// The matching test for the source text: it must be non-empty, free of both marker
        /// spellings and free of Hangul syllables before it may stand in for a translation.
        /// Example: a source of "VIP" passes, while any source with a Hangul syllable fails and
        /// sends GetString on to the Chinese fallback.
        /// </summary>
        private static bool _CanUseSourceText(string value)
        {
            return !string.IsNullOrEmpty(value) &&
                   !value.Contains("번역 필요") &&
                   !value.Contains("번역필요") &&
                   !_ContainsKorean(value);
        }

        /// <summary>
        /// Scans character by character for the precomposed Hangul Syllables block, U+AC00 to
        /// U+D7A3, and stops at the first hit. Conjoining jamo and compatibility jamo lie outside
        /// that range and are not counted; null or empty input returns false.
        /// </summary>
        private static bool _ContainsKorean(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            for (var index = 0; index < value.Length; index++)
            {
                var ch = value[index];
                if (ch >= 0xAC00 && ch <= 0xD7A3)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hard-coded Chinese names for three ShopGroup ids and three ShopTabGroup ids, all in
        /// column 0, used as a last resort when those entries lack a usable translation. It is
        /// consulted under every non-Korean language setting, not only Chinese. Any other table,
        /// column or id returns an empty string, which callers treat as having no fallback.
        /// </summary>
        private static string _GetKnownChineseFallback(int p_table, int p_column, int p_id)
        {
            const int SHOP_GROUP_TABLE = (int)PParam._Table_ID.ShopGroup;
            const int SHOP_TAB_GROUP_TABLE = (int)PParam._Table_ID.ShopTabGroup;
            const int COLUMN_0 = 0;

            if (p_table == SHOP_GROUP_TABLE && p_column == COLUMN_0)
            {
                switch (p_id)
                {
                    case 1: return "交易商店";          // 거래상점
                    case 11: return "现金商店";         // 현금상점
                    case 101: return "高级商店";        // 고급상점
                }
            }

            if (p_table == SHOP_TAB_GROUP_TABLE && p_column == COLUMN_0)
            {
                switch (p_id)
                {
                    case 2000001: return "普通礼包";    // 보통꾸러미
                    case 2000008: return "登录系列";    // 출석시리즈
                    case 2000010: return "更新纪念";    // 업데이트기념
                }
            }

            return string.Empty;
        }

        #region ##### Korean Text Data #####
        /// <summary>
        /// Dispatches on the table id to that table's accessor and returns its result. A table id
        /// with no case here returns null, as do the accessors for a missing row or a column number
        /// they do not map; GetString passes such a null straight through under the Korean setting
        /// and treats it as empty source text otherwise.
        /// </summary>
        private static string _GetStringFromKorean(int p_table, int p_column, int p_id)
        {
            string returnString = null;

            switch (p_table)
            {
                case (int)PParam._Table_ID.GrowthAttributeInfo: returnString = _GetData_GrowthAttributeInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.Achievement: returnString = _GetData_Achievement(p_column, p_id); break;
                case (int)PParam._Table_ID.AllianceClasses: returnString = _GetData_AllianceClasses(p_column, p_id); break;
                case (int)PParam._Table_ID.AllianceReward: returnString = _GetData_AllianceReward(p_column, p_id); break;
                case (int)PParam._Table_ID.CityFlightPathInfo: returnString = _GetData_CityFlightPathInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.CostumeInfo: returnString = _GetData_CostumeInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.DeathMatchReward: returnString = _GetData_DeathMatchReward(p_column, p_id); break;
                case (int)PParam._Table_ID.DeathMathAIData: returnString = _GetData_DeathMathAIData(p_column, p_id); break;
                case (int)PParam._Table_ID.Gimmick: returnString = _GetData_Gimmick(p_column, p_id); break;
                case (int)PParam._Table_ID.GuildSkillInfo: returnString = _GetData_GuildSkillInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.GuildDonationInfo: returnString = _GetData_GuildDonationInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.MVPReward: returnString = _GetData_MVPReward(p_column, p_id); break;
                case (int)PParam._Table_ID.GuildActiveEnchant: returnString = _GetData_GuildActiveEnchant(p_column, p_id); break;
                case (int)PParam._Table_ID.Hero: returnString = _GetData_Hero(p_column, p_id); break;
                case (int)PParam._Table_ID.Item: returnString = _GetData_Item(p_column, p_id); break;
                case (int)PParam._Table_ID.EquipPlusOption: returnString = _GetData_EquipPlusOption(p_column, p_id); break;
                case (int)PParam._Table_ID.LoadingContentGroupInfo: returnString = _GetData_LoadingContentGroupInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.Map: returnString = _GetData_Map(p_column, p_id); break;
                case (int)PParam._Table_ID.Monster: returnString = _GetData_Monster(p_column, p_id); break;
                case (int)PParam._Table_ID.Npc: returnString = _GetData_Npc(p_column, p_id); break;
                case (int)PParam._Table_ID.NpcJob: returnString = _GetData_NpcJob(p_column, p_id); break;
                case (int)PParam._Table_ID.ServerListInfo: returnString = _GetData_ServerListInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.LoginServerRegion: returnString = _GetData_LoginServerRegion(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopGroup: returnString = _GetData_ShopGroup(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopBase: returnString = _GetData_ShopBase(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopGoods: returnString = _GetData_ShopGoods(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopTabGroup: returnString = _GetData_ShopTabGroup(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopTab: returnString = _GetData_ShopTab(p_column, p_id); break;
                case (int)PParam._Table_ID.ShopADBase: returnString = _GetData_ShopADBase(p_column, p_id); break;
                case (int)PParam._Table_ID.InAppPurchaseGoods: returnString = _GetData_InAppPurchaseGoods(p_column, p_id); break;
                case (int)PParam._Table_ID.TermGoods: returnString = _GetData_TermGoods(p_column, p_id); break;
                case (int)PParam._Table_ID.PrimiumShopMissionList: returnString = _GetData_PrimiumShopMissionList(p_column, p_id); break;
                case (int)PParam._Table_ID.Skill: returnString = _GetData_Skill(p_column, p_id); break;
                case (int)PParam._Table_ID.ComboEffect: returnString = _GetData_ComboEffect(p_column, p_id); break;
                case (int)PParam._Table_ID.TextTable: returnString = _GetData_TextTable(p_column, p_id); break;
                case (int)PParam._Table_ID.TitleBonus: returnString = _GetData_TitleBonus(p_column, p_id); break;
                case (int)PParam._Table_ID.TitleData: returnString = _GetData_TitleData(p_column, p_id); break;
                case (int)PParam._Table_ID.WingInfo: returnString = _GetData_WingInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.ContentsControll: returnString = _GetData_ContentsControll(p_column, p_id); break;
                case (int)PParam._Table_ID.CustomizingCategoryInfo: returnString = _GetData_CustomizingCategoryInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.CustomizingPickerInfo: returnString = _GetData_CustomizingPickerInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.CustomizingColorPickerInfo: returnString = _GetData_CustomizingColorPickerInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.CustomizingSliderInfo: returnString = _GetData_CustomizingSliderInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.Options: returnString = _GetData_Options(p_column, p_id); break;
                case (int)PParam._Table_ID.SupportLanguage: returnString = _GetData_SupportLanguage(p_column, p_id); break;
                case (int)PParam._Table_ID.Fairy: returnString = _GetData_Fairy(p_column, p_id); break;
                case (int)PParam._Table_ID.AdviceType: returnString = _GetData_AdviceType(p_column, p_id); break;
                case (int)PParam._Table_ID.Advice: returnString = _GetData_Advice(p_column, p_id); break;
                case (int)PParam._Table_ID.AdviceContents: returnString = _GetData_AdviceContents(p_column, p_id); break;
                case (int)PParam._Table_ID.BossEventInfo: returnString = _GetData_BossEventInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.PushInfo: returnString = _GetData_PushInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.CreditInfo: returnString = _GetData_CreditInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.TextCutScene: returnString = _GetData_TextCutScene(p_column, p_id); break;
                case (int)PParam._Table_ID.SpecialAttendReward: returnString = _GetData_SpecialAttendReward(p_column, p_id); break;
                case (int)PParam._Table_ID.EventBanner: returnString = _GetData_EventBanner(p_column, p_id); break;
                case (int)PParam._Table_ID.EventShopGoods: returnString = _GetData_EventShopGoods(p_column, p_id); break;
                case (int)PParam._Table_ID.EventShop: returnString = _GetData_EventShop(p_column, p_id); break;
                case (int)PParam._Table_ID.PurchaseGoodsEvent: returnString = _GetData_PurchaseGoodsEvent(p_column, p_id); break;
                case (int)PParam._Table_ID.EventMissionTitle: returnString = _GetData_EventMissionTitle(p_column, p_id); break;
                case (int)PParam._Table_ID.EventMission: returnString = _GetData_EventMission(p_column, p_id); break;
                case (int)PParam._Table_ID.SemiRegularAttendReward: returnString = _GetData_SemiRegularAttendReward(p_column, p_id); break;
                case (int)PParam._Table_ID.RegularAttendReward: returnString = _GetData_RegularAttendReward(p_column, p_id); break;
                case (int)PParam._Table_ID.NewUserAttendReward: returnString = _GetData_NewUserAttendReward(p_column, p_id); break;
                case (int)PParam._Table_ID.ReturnUserAttendReward: returnString = _GetData_ReturnUserAttendReward(p_column, p_id); break;
                case (int)PParam._Table_ID.ConnectedTimeReward: returnString = _GetData_ConnectedTimeReward(p_column, p_id); break;
                case (int)PParam._Table_ID.EventCollabo: returnString = _GetData_EventCollabo(p_column, p_id); break;
                case (int)PParam._Table_ID.GuideInfo: returnString = _GetData_GuideInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.GuideList: returnString = _GetData_GuideList(p_column, p_id); break;
                case (int)PParam._Table_ID.GuideParagraph: returnString = _GetData_GuideParagraph(p_column, p_id); break;
                case (int)PParam._Table_ID.MacroChat: returnString = _GetData_MacroChat(p_column, p_id); break;
                case (int)PParam._Table_ID.SpellPattern: returnString = _GetData_SpellPattern(p_column, p_id); break;
                case (int)PParam._Table_ID.DataReplace: returnString = _GetData_DataReplace(p_column, p_id); break;
                case (int)PParam._Table_ID.OpenCondition: returnString = _GetData_OpenCondition(p_column, p_id); break;
                case (int)PParam._Table_ID.ContentsBlockInfo: returnString = _GetData_ContentsBlockInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.PassiveCardInfo: returnString = _GetData_PassiveCardInfo(p_column, p_id); break;
                case (int)PParam._Table_ID.PassiveCardAppraisal: returnString = _GetData_PassiveCardAppraisal(p_column, p_id); break;
                case (int)PParam._Table_ID.SecondClass: returnString = _GetData_SecondClass(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestEvent: returnString = _GetData_QuestEvent(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestMain_Arkand: returnString = _GetData_QuestMain_Arkand(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestMain_Belzebue: returnString = _GetData_QuestMain_Belzebue(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestDaily_Arkand: returnString = _GetData_QuestDaily_Arkand(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestDaily_Belzebue: returnString = _GetData_QuestDaily_Belzebue(p_column, p_id); break;
                case (int)PParam._Table_ID.GuildQuest_Arkand: returnString = _GetData_GuildQuest_Arkand(p_column, p_id); break;
                case (int)PParam._Table_ID.GuildQuest_Belzebue: returnString = _GetData_GuildQuest_Belzebue(p_column, p_id); break;
                case (int)PParam._Table_ID.QuestChapter: returnString = _GetData_QuestChapter(p_column, p_id); break;
                case (int)PParam._Table_ID.Talk: returnString = _GetData_Talk(p_column, p_id); break;
            }

            return returnString;
        }

        /// <summary>
        /// Every accessor below follows one pattern: fetch the row for p_id from PParam.Instance,
        /// return null when there is no row, then map p_column to a field by a numbering of its own
        /// that starts at 0. Here 0 is GroupText, 1 Name and 2 Desc; 3 or any other value leaves
        /// the result null.
        /// </summary>
        private static string _GetData_GrowthAttributeInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GrowthAttributeInfo data = PParam.Instance.GetData_GrowthAttributeInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.GroupText; break;
                case 1: returnString = data.Name; break;
                case 2: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Two text columns: 0 gives the achievement's Name and 1 its Desc; any other column
        /// returns null even when the row exists.
        /// </summary>
        private static string _GetData_Achievement(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Achievement data = PParam.Instance.GetData_Achievement(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0 is mapped, to Name, so every other column number yields null for an
        /// existing row.
        /// </summary>
        private static string _GetData_AllianceClasses(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_AllianceClasses data = PParam.Instance.GetData_AllianceClasses(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Column 0 is Desc here rather than a name field, so column numbers cannot be assumed to
        /// mean the same thing across tables.
        /// </summary>
        private static string _GetData_AllianceReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_AllianceReward data = PParam.Instance.GetData_AllianceReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Column 0 reads StartPosName and column 1 DestPosName; both come from the same row, so
        /// one id serves both ends of a route.
        /// </summary>
        private static string _GetData_CityFlightPathInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CityFlightPathInfo data = PParam.Instance.GetData_CityFlightPathInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.StartPosName; break;
                case 1: returnString = data.DestPosName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Name at column 0 and Desc at column 1; a missing row makes both columns null.
        /// </summary>
        private static string _GetData_CostumeInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CostumeInfo data = PParam.Instance.GetData_CostumeInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Desc at column 0 and SubDesc at column 1; columns beyond 1 give null.
        /// </summary>
        private static string _GetData_DeathMatchReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_DeathMatchReward data = PParam.Instance.GetData_DeathMatchReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
                case 1: returnString = data.SubDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// The single mapped column, 0, reads HeroName; any other column gives null.
        /// </summary>
        private static string _GetData_DeathMathAIData(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_DeathMathAIData data = PParam.Instance.GetData_DeathMathAIData(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.HeroName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only Desc is exposed, at column 0, and a missing row or other column yields null.
        /// </summary>
        private static string _GetData_Gimmick(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Gimmick data = PParam.Instance.GetData_Gimmick(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 SkillName, 1 SkillDesc, 2 SkillEffectDesc. Column 3 or higher gives
        /// null.
        /// </summary>
        private static string _GetData_GuildSkillInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuildSkillInfo data = PParam.Instance.GetData_GuildSkillInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.SkillName; break;
                case 1: returnString = data.SkillDesc; break;
                case 2: returnString = data.SkillEffectDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, read from Desc, is mapped for donation rows.
        /// </summary>
        private static string _GetData_GuildDonationInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuildDonationInfo data = PParam.Instance.GetData_GuildDonationInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped; other column numbers return null.
        /// </summary>
        private static string _GetData_MVPReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_MVPReward data = PParam.Instance.GetData_MVPReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns in the order Name, Desc, EffectDesc at 0, 1 and 2.
        /// </summary>
        private static string _GetData_GuildActiveEnchant(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuildActiveEnchant data = PParam.Instance.GetData_GuildActiveEnchant(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.EffectDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Five columns with Desc first: 0 Desc, 1 Title, 2 Name, 3 Difficulty, 4 Talent. Asking
        /// for column 0 here returns the description, not the name.
        /// </summary>
        private static string _GetData_Hero(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Hero data = PParam.Instance.GetData_Hero(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
                case 1: returnString = data.Title; break;
                case 2: returnString = data.Name; break;
                case 3: returnString = data.Difficulty; break;
                case 4: returnString = data.Talent; break;
            }

            return returnString;
        }

        /// <summary>
        /// Name at column 0 and Desc at column 1; a missing item row yields null for both.
        /// </summary>
        private static string _GetData_Item(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Item data = PParam.Instance.GetData_Item(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, EquipPlusSetSkillDesc, is mapped for this table.
        /// </summary>
        private static string _GetData_EquipPlusOption(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EquipPlusOption data = PParam.Instance.GetData_EquipPlusOption(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.EquipPlusSetSkillDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Title at column 0 and Desc at column 1.
        /// </summary>
        private static string _GetData_LoadingContentGroupInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_LoadingContentGroupInfo data = PParam.Instance.GetData_LoadingContentGroupInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, the map's Name, is mapped; other columns give null.
        /// </summary>
        private static string _GetData_Map(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Map data = PParam.Instance.GetData_Map(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for monster rows.
        /// </summary>
        private static string _GetData_Monster(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Monster data = PParam.Instance.GetData_Monster(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Name at column 0 and Title at column 1; other columns return null.
        /// </summary>
        private static string _GetData_Npc(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Npc data = PParam.Instance.GetData_Npc(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Title; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only the job Name at column 0 is mapped.
        /// </summary>
        private static string _GetData_NpcJob(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_NpcJob data = PParam.Instance.GetData_NpcJob(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for server list rows.
        /// </summary>
        private static string _GetData_ServerListInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ServerListInfo data = PParam.Instance.GetData_ServerListInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for region rows.
        /// </summary>
        private static string _GetData_LoginServerRegion(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_LoginServerRegion data = PParam.Instance.GetData_LoginServerRegion(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Column 0 reads GroupName, the same table and column for which _GetKnownChineseFallback
        /// holds hard-coded names for ids 1, 11 and 101.
        /// </summary>
        private static string _GetData_ShopGroup(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopGroup data = PParam.Instance.GetData_ShopGroup(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.GroupName; break;
            }

            return returnString;
        }

        /// <summary>
        /// ShopName at column 0 and Desc at column 1.
        /// </summary>
        private static string _GetData_ShopBase(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopBase data = PParam.Instance.GetData_ShopBase(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.ShopName; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Desc at column 0 and GoodsAccount at column 1; columns past 1 return null.
        /// </summary>
        private static string _GetData_ShopGoods(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopGoods data = PParam.Instance.GetData_ShopGoods(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
                case 1: returnString = data.GoodsAccount; break;
            }

            return returnString;
        }
        /// <summary>
        /// Column 0 reads GroupName, the column covered by the hard-coded Chinese fallback for ids
        /// 2000001, 2000008 and 2000010.
        /// </summary>
        private static string _GetData_ShopTabGroup(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopTabGroup data = PParam.Instance.GetData_ShopTabGroup(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.GroupName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only the tab Name at column 0 is mapped.
        /// </summary>
        private static string _GetData_ShopTab(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopTab data = PParam.Instance.GetData_ShopTab(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for ad shop rows.
        /// </summary>
        private static string _GetData_ShopADBase(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ShopADBase data = PParam.Instance.GetData_ShopADBase(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Desc at column 0 and GoodsDesc at column 1.
        /// </summary>
        private static string _GetData_InAppPurchaseGoods(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_InAppPurchaseGoods data = PParam.Instance.GetData_InAppPurchaseGoods(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
                case 1: returnString = data.GoodsDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for term goods.
        /// </summary>
        private static string _GetData_TermGoods(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_TermGoods data = PParam.Instance.GetData_TermGoods(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Title at column 0 and Desc at column 1; other columns give null.
        /// </summary>
        private static string _GetData_PrimiumShopMissionList(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_PrimiumShopMissionList data = PParam.Instance.GetData_PrimiumShopMissionList(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 Name, 1 Desc, 2 DamageTooltipFormat; column 3 or higher gives null.
        /// </summary>
        private static string _GetData_Skill(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Skill data = PParam.Instance.GetData_Skill(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.DamageTooltipFormat; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Text, is mapped for combo effect rows.
        /// </summary>
        private static string _GetData_ComboEffect(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ComboEffect data = PParam.Instance.GetData_ComboEffect(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Text; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped. GetString(int) asks for PParam_TextTable._Column.Desc,
        /// which lands on this field only when that enum value is 0.
        /// </summary>
        private static string _GetData_TextTable(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_TextTable data = PParam.Instance.GetData_TextTable(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, CategoryName, is mapped for title bonus rows.
        /// </summary>
        private static string _GetData_TitleBonus(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_TitleBonus data = PParam.Instance.GetData_TitleBonus(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.CategoryName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, TitleName, is mapped.
        /// </summary>
        private static string _GetData_TitleData(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_TitleData data = PParam.Instance.GetData_TitleData(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.TitleName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Name at column 0 and Desc at column 1.
        /// </summary>
        private static string _GetData_WingInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_WingInfo data = PParam.Instance.GetData_WingInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for content control rows.
        /// </summary>
        private static string _GetData_ContentsControll(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ContentsControll data = PParam.Instance.GetData_ContentsControll(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Title, is mapped; the same holds for the three customizing accessors that
        /// follow.
        /// </summary>
        private static string _GetData_CustomizingCategoryInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CustomizingCategoryInfo data = PParam.Instance.GetData_CustomizingCategoryInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
            }

            return returnString;
        }

        /// <summary>
        /// Picker rows expose only their Title, at column 0.
        /// </summary>
        private static string _GetData_CustomizingPickerInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CustomizingPickerInfo data = PParam.Instance.GetData_CustomizingPickerInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
            }

            return returnString;
        }

        /// <summary>
        /// Color picker rows expose only their Title, at column 0.
        /// </summary>
        private static string _GetData_CustomizingColorPickerInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CustomizingColorPickerInfo data = PParam.Instance.GetData_CustomizingColorPickerInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
            }

            return returnString;
        }

        /// <summary>
        /// Slider rows expose only their Title, at column 0.
        /// </summary>
        private static string _GetData_CustomizingSliderInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CustomizingSliderInfo data = PParam.Instance.GetData_CustomizingSliderInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
            }

            return returnString;
        }

        /// <summary>
        /// Seven columns: 0 Name, 1 to 5 Button_1 to Button_5, 6 Info. Example: column 3 returns
        /// Button_3, and column 7 returns null.
        /// </summary>
        private static string _GetData_Options(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Options data = PParam.Instance.GetData_Options(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Button_1; break;
                case 2: returnString = data.Button_2; break;
                case 3: returnString = data.Button_3; break;
                case 4: returnString = data.Button_4; break;
                case 5: returnString = data.Button_5; break;
                case 6: returnString = data.Info; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for supported language rows.
        /// </summary>
        private static string _GetData_SupportLanguage(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_SupportLanguage data = PParam.Instance.GetData_SupportLanguage(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for fairy rows.
        /// </summary>
        private static string _GetData_Fairy(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Fairy data = PParam.Instance.GetData_Fairy(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, TabName, is mapped.
        /// </summary>
        private static string _GetData_AdviceType(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_AdviceType data = PParam.Instance.GetData_AdviceType(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.TabName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for advice rows.
        /// </summary>
        private static string _GetData_Advice(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Advice data = PParam.Instance.GetData_Advice(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for advice content rows.
        /// </summary>
        private static string _GetData_AdviceContents(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_AdviceContents data = PParam.Instance.GetData_AdviceContents(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for boss event rows.
        /// </summary>
        private static string _GetData_BossEventInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_BossEventInfo data = PParam.Instance.GetData_BossEventInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 TickerText, 1 TitleText, 2 MsgText.
        /// </summary>
        private static string _GetData_PushInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_PushInfo data = PParam.Instance.GetData_PushInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.TickerText; break;
                case 1: returnString = data.TitleText; break;
                case 2: returnString = data.MsgText; break;
            }

            return returnString;
        }

        /// <summary>
        /// Position at column 0 and Name at column 1.
        /// </summary>
        private static string _GetData_CreditInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_CreditInfo data = PParam.Instance.GetData_CreditInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Position; break;
                case 1: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped; GetCutSceneString asks for
        /// PParam_TextCutScene._Column.Desc, which reaches this field only when that enum value is
        /// 0.
        /// </summary>
        private static string _GetData_TextCutScene(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_TextCutScene data = PParam.Instance.GetData_TextCutScene(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 EventTitle, 1 EventDesc, 2 Desc.
        /// </summary>
        private static string _GetData_SpecialAttendReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_SpecialAttendReward data = PParam.Instance.GetData_SpecialAttendReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.EventTitle; break;
                case 1: returnString = data.EventDesc; break;
                case 2: returnString = data.Desc; break;
            }
       
            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for banner rows.
        /// </summary>
        private static string _GetData_EventBanner(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventBanner data = PParam.Instance.GetData_EventBanner(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }      

            return returnString;
        }

        /// <summary>
        /// Name at column 0 and Desc at column 1.
        /// </summary>
        private static string _GetData_EventShopGoods(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventShopGoods data = PParam.Instance.GetData_EventShopGoods(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
            }

            return returnString;
        }       

        /// <summary>
        /// Only column 0, ShopName, is mapped for event shop rows.
        /// </summary>
        private static string _GetData_EventShop(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventShop data = PParam.Instance.GetData_EventShop(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.ShopName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, ShopGoodsDesc, is mapped.
        /// </summary>
        private static string _GetData_PurchaseGoodsEvent(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_PurchaseGoodsEvent data = PParam.Instance.GetData_PurchaseGoodsEvent(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.ShopGoodsDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns in the order Title, Name, Desc at 0, 1 and 2.
        /// </summary>
        private static string _GetData_EventMissionTitle(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventMissionTitle data = PParam.Instance.GetData_EventMissionTitle(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Name; break;
                case 2: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Title, is mapped for event mission rows.
        /// </summary>
        private static string _GetData_EventMission(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventMission data = PParam.Instance.GetData_EventMission(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
            }

            return returnString;
        }
        /// <summary>
        /// Only column 0, Desc, is mapped; the four attendance-style accessors after this one share
        /// that layout.
        /// </summary>
        private static string _GetData_SemiRegularAttendReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_SemiRegularAttendReward data = PParam.Instance.GetData_SemiRegularAttendReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Regular attendance rows expose only Desc at column 0.
        /// </summary>
        private static string _GetData_RegularAttendReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_RegularAttendReward data = PParam.Instance.GetData_RegularAttendReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// New user attendance rows expose only Desc at column 0.
        /// </summary>
        private static string _GetData_NewUserAttendReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_NewUserAttendReward data = PParam.Instance.GetData_NewUserAttendReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Returning user attendance rows expose only Desc at column 0.
        /// </summary>
        private static string _GetData_ReturnUserAttendReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ReturnUserAttendReward data = PParam.Instance.GetData_ReturnUserAttendReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Connection time reward rows expose only Desc at column 0.
        /// </summary>
        private static string _GetData_ConnectedTimeReward(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ConnectedTimeReward data = PParam.Instance.GetData_ConnectedTimeReward(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, EventTitle, is mapped for collaboration event rows.
        /// </summary>
        private static string _GetData_EventCollabo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_EventCollabo data = PParam.Instance.GetData_EventCollabo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.EventTitle; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for guide rows.
        /// </summary>
        private static string _GetData_GuideInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuideInfo data = PParam.Instance.GetData_GuideInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// GuideListName at column 0 and GuideListDesc at column 1.
        /// </summary>
        private static string _GetData_GuideList(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuideList data = PParam.Instance.GetData_GuideList(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.GuideListName; break;
                case 1: returnString = data.GuideListDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// GuideParagraphName at column 0 and GuideParagraphDesc at column 1.
        /// </summary>
        private static string _GetData_GuideParagraph(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuideParagraph data = PParam.Instance.GetData_GuideParagraph(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.GuideParagraphName; break;
                case 1: returnString = data.GuideParagraphDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Text, is mapped for macro chat rows.
        /// </summary>
        private static string _GetData_MacroChat(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_MacroChat data = PParam.Instance.GetData_MacroChat(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Text; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Name, is mapped for spell pattern rows.
        /// </summary>
        private static string _GetData_SpellPattern(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_SpellPattern data = PParam.Instance.GetData_SpellPattern(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
            }

            return returnString;
        }

        /// <summary>
        /// Columns 0 to 2 read TextValue_1 to TextValue_3. ReplaceTranslationText chooses among
        /// them through m_FindColumnIndex("DataReplace", replaceField), so that field's value must
        /// be 0, 1 or 2 to get text.
        /// </summary>
        private static string _GetData_DataReplace(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_DataReplace data = PParam.Instance.GetData_DataReplace(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.TextValue_1; break;
                case 1: returnString = data.TextValue_2; break;
                case 2: returnString = data.TextValue_3; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, OpenGroupName, is mapped.
        /// </summary>
        private static string _GetData_OpenCondition(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_OpenCondition data = PParam.Instance.GetData_OpenCondition(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.OpenGroupName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, Desc, is mapped for content block rows.
        /// </summary>
        private static string _GetData_ContentsBlockInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_ContentsBlockInfo data = PParam.Instance.GetData_ContentsBlockInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Desc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, CardName, is mapped.
        /// </summary>
        private static string _GetData_PassiveCardInfo(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_PassiveCardInfo data = PParam.Instance.GetData_PassiveCardInfo(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.CardName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Only column 0, AppraisalName, is mapped.
        /// </summary>
        private static string _GetData_PassiveCardAppraisal(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_PassiveCardAppraisal data = PParam.Instance.GetData_PassiveCardAppraisal(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.AppraisalName; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 Name, 1 Desc, 2 Comment.
        /// </summary>
        private static string _GetData_SecondClass(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_SecondClass data = PParam.Instance.GetData_SecondClass(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Name; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.Comment; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 Title, 1 Desc, 2 TargetDesc.
        /// </summary>
        private static string _GetData_QuestEvent(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestEvent data = PParam.Instance.GetData_QuestEvent(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Four columns with QuestNum first: 0 QuestNum, 1 Title, 2 Desc, 3 TargetDesc; QuestNum is
        /// read as a string like the others.
        /// </summary>
        private static string _GetData_QuestMain_Arkand(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestMain_Arkand data = PParam.Instance.GetData_QuestMain_Arkand(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.QuestNum; break;
                case 1: returnString = data.Title; break;
                case 2: returnString = data.Desc; break;
                case 3: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Same four-column layout as the other main quest table, so column numbers carry over
        /// between the two.
        /// </summary>
        private static string _GetData_QuestMain_Belzebue(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestMain_Belzebue data = PParam.Instance.GetData_QuestMain_Belzebue(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.QuestNum; break;
                case 1: returnString = data.Title; break;
                case 2: returnString = data.Desc; break;
                case 3: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns without QuestNum: 0 Title, 1 Desc, 2 TargetDesc.
        /// </summary>
        private static string _GetData_QuestDaily_Arkand(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestDaily_Arkand data = PParam.Instance.GetData_QuestDaily_Arkand(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Same three-column layout as the other daily quest table.
        /// </summary>
        private static string _GetData_QuestDaily_Belzebue(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestDaily_Belzebue data = PParam.Instance.GetData_QuestDaily_Belzebue(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.Desc; break;
                case 2: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Two columns with no Desc: 0 Title, 1 TargetDesc, so column 1 here is not the same field
        /// as column 1 of the daily quest tables.
        /// </summary>
        private static string _GetData_GuildQuest_Arkand(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuildQuest_Arkand data = PParam.Instance.GetData_GuildQuest_Arkand(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Same two-column layout as the other guild quest table.
        /// </summary>
        private static string _GetData_GuildQuest_Belzebue(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_GuildQuest_Belzebue data = PParam.Instance.GetData_GuildQuest_Belzebue(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Title; break;
                case 1: returnString = data.TargetDesc; break;
            }

            return returnString;
        }

        /// <summary>
        /// Three columns: 0 Chapter, 1 MainTitle, 2 SubTitle.
        /// </summary>
        private static string _GetData_QuestChapter(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_QuestChapter data = PParam.Instance.GetData_QuestChapter(p_id);

            if (data == null)
                return returnString;

            switch (p_column)
            {
                case 0: returnString = data.Chapter; break;
                case 1: returnString = data.MainTitle; break;
                case 2: returnString = data.SubTitle; break;
            }

            return returnString;
        }

        /// <summary>
        /// Seven columns: 0 TalkerName, 1 TalkerName2, 2 Desc, 3 to 6 RandomDesc1 to RandomDesc4.
        /// Example: column 4 returns RandomDesc2, and column 7 returns null.
        /// </summary>
        private static string _GetData_Talk(int p_column, int p_id)
        {
            string returnString = null;

            PParamData_One.Data_Talk data = PParam.Instance.GetData_Talk(p_id);

            if (data == null)
                    return returnString;

            switch (p_column)
            {
                case 0: returnString = data.TalkerName; break;
                case 1: returnString = data.TalkerName2; break;
                case 2: returnString = data.Desc; break;
                case 3: returnString = data.RandomDesc1; break;
                case 4: returnString = data.RandomDesc2; break;
                case 5: returnString = data.RandomDesc3; break;
                case 6: returnString = data.RandomDesc4; break;
            }

            return returnString;
        }
        #endregion
    }
}
