using System;
using System.Collections.Generic;
using Object = System.Object;

namespace PO
{
    /// <summary>
    /// 지원 정보를 가지고 있는 SupportLanguageRangeData.txt 에서 관리 정보를 가져 오기 위한 정보 클래스
    /// </summary>
    public class SupportLanguageRangeNode
    {
        /// <summary>
        /// 일정 영역 체크를 하는지 여부를 알려 줌으로 써 values를 참조 하는지 start, end를 참조 하는지 정하기 위한 배열
        /// </summary>
        public bool IsRange { get; set; }   // range 체크를 하는지 여부

        /// <summary>
        /// 데이터 종류.
        /// 태국어 검사에서는 0 : 자음, 1 : 모음 결합, 3 : 부호
        /// </summary>
        public int Type { get; set; }   // 어떤 데이터인지 알려 준다.

        /// <summary>
        /// IsRange가 true 일 때 영역의 시작 값
        /// </summary>
        public int StartRange { get; set; } // IsRange가 true 일 때 영역의 시작 값

        /// <summary>
        /// IsRange가 true 일 때 영역의 끝 값
        /// </summary>
        public int EndRange { get; set; }   // IsRange가 true 일 때 영역의 끝 값

        /// <summary>
        /// IsRange가 false 일 때 값의 범위.
        /// float 일 때 정확도 문제 발생으로 모두 int 연산으로 바꿈
        /// </summary>
        public int[] Values { get; set; }   // IsRange가 false 일 때 값의 범위.

        /// <summary>
        /// 정보 확인용 string
        /// </summary>
        public string Information { get; set; } // 정보 확인용 string
    }


    /// <summary>
    /// 문장의 모든 글자가 지원 가능한 범위에 들어 있는지 확인
    /// </summary>
    public class SupportLanguageRangeChecker
    {
        /// <summary>
        /// 체크용 데이터
        /// </summary>
        static List<SupportLanguageRangeNode> _support_language_range_list = new List<SupportLanguageRangeNode>();

        /// <summary>
        /// 지원 가능한 정보를 가지고 있는 파일 이름
        /// </summary>
        private const string FILE_NAME = "SupportLanguageRangeData";

        /// <summary>
        /// 지원 가능한 범위 초기화
        /// </summary>
        public static void InitSupportLanguageRange()
        {
            Object[] result_obj = null;
            result_obj = SingletonMB<ResourceManager>.Instance.LoadJson<Object[]>("GameData/LanguageData", FILE_NAME);

            SupportLanguageRangeNode temp_node = null;

            // Range List 선언
            if (result_obj != null)
            {
                for (int i = 0; i < result_obj.Length; ++i)
                {
                    temp_node = new SupportLanguageRangeNode();          // 노드 생성

                    // Every entry must carry all five keys with these exact types, or the cast
                    // throws.
                    temp_node.IsRange = (bool)((Dictionary<string, Object>)result_obj[i])["IsRange"];              // IsRange 값 넣기
                    temp_node.StartRange = (int)((Dictionary<string, Object>)result_obj[i])["StartRange"];         // StartRange 값 넣기
                    temp_node.EndRange = (int)((Dictionary<string, Object>)result_obj[i])["EndRange"];             // EndRange 값 넣기

                    temp_node.Values = (int[])((Dictionary<string, Object>)result_obj[i])["Values"];               // Values 값 넣기
                    temp_node.Information = (string)((Dictionary<string, Object>)result_obj[i])["Information"];     // 정보 출력용 Information 값 넣기

                    // Entries are appended, so calling init twice doubles the list.
                    _support_language_range_list.Add(temp_node);
                }
            }
            else
                Logger.error("Support Language Range 데이터 읽어오기 실패!!");
        }

        /// <summary>
        /// target_text가 지정된 범위에 들어 가는 지 확인 한다.
        /// </summary>
        public static bool CheckRange(string target_text)
        {
            bool isResult = false;

            if (string.IsNullOrEmpty(target_text))
                return isResult;
                    
            isResult = false;
            bool isCheck = true;
                    
            int count = 0;
            int text_length = target_text.Length;
            // With no nodes loaded, any non-empty text fails.
            int support_node_count = _support_language_range_list.Count;
            
            for (int t_i = 0; t_i < text_length; ++t_i)
            {
                isResult = false;

                for (int i = 0; i < support_node_count; ++i)
                {
                    if (_support_language_range_list[i].IsRange)
                    {
                        if (_support_language_range_list[i].StartRange > target_text[t_i] || target_text[t_i] > _support_language_range_list[i].EndRange)
                            continue;
                        else
                        {
                            isResult = true;
                            break;
                        }
                    }
                    else
                    {
                        count = _support_language_range_list[i].Values.Length;

                        for (int j = 0; j < count; ++j)
                        {
                            if (target_text[t_i] == _support_language_range_list[i].Values[j])
                            {
                                isResult = true;
                                break;
                            }
                        }
                    }
                }
                // Keeps looping after a miss, so the cost is always text length times node count.
                isCheck &= isResult;

            }

            return isCheck;
        }
    }

    /// <summary>
    /// 태국어 판별 및 완성형 판별을 위한 정보
    /// </summary>
    public class ThaiLanguageCompletionChecker
    {
        /// <summary>
        /// 태국어 자음용 인덱스
        /// </summary>
        private const int CONSONENT_INDEX = 0;

        /// <summary>
        /// 태국어 모음 결합용 인덱스
        /// </summary>
        private const int COMBINE_VOWEL_INDEX = 1;

        /// <summary>
        /// 태국어 부호용 인덱스
        /// </summary>
        private const int COMBINE_SYMBOL_INDEX = 3;

        /// <summary>
        /// 글자 판단을 위한 것 부분만 최대 영역으로 하기 위한 하드코딩용 값.
        /// ThaiWeakCompletionCheckData에 있는 글자 판단을 위한 것의 Type의 최대 index + 1 값을 넣어 준다.
        /// </summary>
        private const int TYPE_LIMIT = 5;

        /// <summary>
        /// 태국어 정보을 가지고 있는 ThaiWeakCompletionCheckData.txt 의 파일 이름
        /// </summary>
        private const string FILE_NAME = "ThaiWeakCompletionCheckData";

        /// <summary>
        /// 법칙에 위배되는 태국어 범위
        /// </summary>
        static List<List<SupportLanguageRangeNode>> _thai_language_character_list = new List<List<SupportLanguageRangeNode>>();

        /// <summary>
        /// 태국어 관련 범위 정보를 초기화한다.
        /// </summary>
        public static void InitThaiCharacterRange()
        {
            Object[] result_obj = null;
            result_obj = SingletonMB<ResourceManager>.Instance.LoadJson<Object[]>("GameData/LanguageData", FILE_NAME);

            // List 생성
            for (int i = 0; i < TYPE_LIMIT; ++i)
                _thai_language_character_list.Add(new List<SupportLanguageRangeNode>());

            SupportLanguageRangeNode temp_node = null;

            // Range List 선언
            if (result_obj != null)
            {
                for (int i = 0; i < result_obj.Length; ++i)
                {
                    temp_node = new SupportLanguageRangeNode();                         // 노드 생성

                    temp_node.IsRange = (bool)((Dictionary<string, Object>)result_obj[i])["IsRange"];              // IsRange 값 넣기
                    temp_node.Type = (int)((Dictionary<string, Object>)result_obj[i])["Type"];                     // 체크용 Type 넣기

                    temp_node.StartRange = (int)((Dictionary<string, Object>)result_obj[i])["StartRange"];         // StartRange 값 넣기
                    temp_node.EndRange = (int)((Dictionary<string, Object>)result_obj[i])["EndRange"];             // EndRange 값 넣기

                    temp_node.Values = (int[])((Dictionary<string, Object>)result_obj[i])["Values"];               // Values 값 넣기
                    temp_node.Information = (string)((Dictionary<string, Object>)result_obj[i])["Information"];     // 정보 출력용 Information 값 넣기

                    #region # temp_node.Type 체크
                    if(temp_node.Type < 0 || temp_node.Type >= TYPE_LIMIT)
                    {
                        Logger.error("[Thai Completion Check] 잘못된 Type 값 : {0}", temp_node.Type);
                        continue;
                    }
                    #endregion

                    // Type selects the bucket, so a node only answers queries for its own
                    // category.
                    _thai_language_character_list[temp_node.Type].Add(temp_node);
                }
            }
            else 
                Logger.error("Thai Weak Completion Check Data 데이터 읽어오기 실패!!");
        }

        /// <summary>
        /// 완성형 글씨 법칙에 어긋나는 조합이 있는 지 체크한다.
        /// 태국어는 모음이 위치와 관계 없이 단독으로 처리가 불가능 하다.
        /// 추측하건데 몇가지 부분은 문제가 없을지도 모르겠지만 안전 차원으로 봤을 때
        /// 아예 모음은 사용 할 수 없다고 하면 문제가 생기는 경우는 없을 것이라고 판단
        /// </summary>
        /// <param name="target_text">체크할 일반 글씨</param>
        /// <returns></returns>
        public static bool CheckWeakCompletion(string target_text)
        {
            // Guards against uninitialised or doubly initialised data.
            if (_thai_language_character_list.Count != TYPE_LIMIT)
            {
                Logger.error("태국어 자음, 모음, 부호 데이터의 개수가 맞지 않습니다. ThaiWeakCompletionCheckData.txt 파일을 확인해주십시오.");
                return false;
            }

            if (string.IsNullOrEmpty(target_text))
                return false;

            // 1. 모음과 부호가 포함되어 있는 지 체크
            // 2. 모음과 부호가 있다면 이전의 index에 자음있는지 체크
            //   2-1. 모음과 부호의 초기 index가 0일 때는 false
            //   2-2. 모음의 index-1의 값이 자음이 아닐 때는 false

            int target_index = 0;
            bool is_result = true;
            List<int> vowel_index_list;     // 모음의 index 값
            List<int> symbol_index_list;    // 부호의 index 값

            // Vowel checking stops at the first failure and symbol checking is then skipped.
            if (_IsContainThaiVowelOrSymbol(target_text, out vowel_index_list, out symbol_index_list))
            {
                // 모음 조사
                if(vowel_index_list.Count > 0)
                {
                    int vowel_index_count = vowel_index_list.Count;

                    for (int i = 0; i < vowel_index_count; ++i)
                    {
                        target_index = vowel_index_list[i] - 1;         // 모음 이전인 자음이 있어야 하니 index -1

                        #region # index값에 대한 check
                        if (target_index < 0)     // 모음의 초기 index가 0일때는 return false
                        {
                            is_result = false;
                            break;
                        }
                        #endregion

                        // Example: consonant, vowel passes, but a vowel at index 0, or a vowel
                        // after a vowel, fails.
                        if (!_IsThaiConsonent(target_text[target_index]))    // 모음 이전의 index가 자음이 아닐때는 return false
                        {
                            is_result = false;
                            break;
                        }
                    }
                }

                // 부호 조사
                if (symbol_index_list.Count > 0)
                {
                    // 글씨 결합의 전제 조건을 통과 했을 때만 조사하는 것으로
                    if(is_result)
                    {
                        int symbol_index_count = symbol_index_list.Count;

                        for (int i = 0; i < symbol_index_count; ++i)
                        {
                            target_index = symbol_index_list[i] - 1;         // 부호 이전의 글자를 보기 위해 index -1

                            #region # index값에 대한 check
                            if (target_index < 0)     // 부호의 초기 index가 0일때는 return false
                            {
                                is_result = false;
                                break;
                            }
                            #endregion

                            // Example: consonant, vowel, symbol passes by stepping back two
                            // places.
                            if (!_IsThaiConsonent(target_text[target_index]))    // 부호 이전의 index가 자음이 아닐때는
                            {
                                if(!_IsThaiCombineVowel(target_text[target_index]))
                                {
                                    // 자음도 아니고 모음도 아니라면 return false;
                                    is_result = false;
                                    break;
                                }
                                else
                                {
                                    // 모음이라면 자음으로 이동하여 자음이지 체크
                                    target_index--;

                                    #region # index값에 대한 check
                                    if (target_index < 0)     // 모음의 초기 index가 0일때는 return false
                                    {
                                        is_result = false;
                                        break;
                                    }
                                    #endregion

                                    if (!_IsThaiConsonent(target_text[target_index]))
                                    {
                                        is_result = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return is_result;
        }

        /// <summary>
        /// 태국어 모음과 부호가 포함되어 있는지 체크한다.
        /// </summary>
        /// <param name="target_text">체크할 문장</param>
        /// <param name="vowel_index_list">모음 index 리스트</param>
        /// <param name="symbol_index_list">부호 index 리스트</param>
        /// <returns></returns>
        private static bool _IsContainThaiVowelOrSymbol(string target_text, out List<int> vowel_index_list, out List<int> symbol_index_list)
        {
            vowel_index_list = new List<int>();
            symbol_index_list = new List<int>();

            int length = target_text.Length;

            // 모음과 부호의 index 추출
            for(int i = 0; i < length; ++i)
            {
                if (_CheckThaiCharacterWithIndex(COMBINE_VOWEL_INDEX, target_text[i]))
                    vowel_index_list.Add(i);

                if (_CheckThaiCharacterWithIndex(COMBINE_SYMBOL_INDEX, target_text[i]))
                    symbol_index_list.Add(i);
            }

            return vowel_index_list.Count > 0 || symbol_index_list.Count > 0;
        }

        /// <summary>
        /// 해당되는 인덱스에 문자가 있는 지 체크한다.
        /// </summary>
        /// <param name="target_index">체크할 인덱스</param>
        /// <param name="target_character">체크할 글자</param>
        /// <returns></returns>
        private static bool _CheckThaiCharacterWithIndex(int target_index, char target_character)
        {
            bool is_result = false;

            int loop_limit = _thai_language_character_list[target_index].Count;
            int values_limit;

            for (int i = 0; i < loop_limit; ++i)
            {
                if (_thai_language_character_list[target_index][i].IsRange)
                {
                    if (_thai_language_character_list[target_index][i].StartRange > target_character || target_character > _thai_language_character_list[target_index][i].EndRange)
                        continue;
                    else
                    {
                        is_result = true;
                        break;
                    }
                }
                else
                {
                    values_limit = _thai_language_character_list[target_index][i].Values.Length;

                    for (int j = 0; j < values_limit; ++j)
                    {
                        if (_thai_language_character_list[target_index][i].Values[j] == target_character)
                        {
                            is_result = true;
                            break;
                        }
                    }
                }
            }

            return is_result;
        }

        /// <summary>
        /// 태국어의 자음 데이터인지 체크한다.
        /// </summary>
        /// <param name="target_character">체크할 문자</param>
        /// <returns></returns>
        private static bool _IsThaiConsonent(char target_character)
        {
            return _CheckThaiCharacterWithIndex(CONSONENT_INDEX, target_character);
        }

        /// <summary>
        /// 태국어의 모음 결합 데이터인지 체크한다.
        /// </summary>
        /// <param name="target_character">체크할 문자</param>
        /// <returns></returns>
        private static bool _IsThaiCombineVowel(char target_character)
        {
            return _CheckThaiCharacterWithIndex(COMBINE_VOWEL_INDEX, target_character);
        }

        /// <summary>
        /// 태국어의 부호 결합 데이터인지 체크한다.
        /// </summary>
        /// <param name="target_character">체크할 문자</param>
        /// <returns></returns>
        private static bool _IsThaiCombineSymbol(char target_character)
        {
            return _CheckThaiCharacterWithIndex(COMBINE_SYMBOL_INDEX, target_character);
        }
    }
}
