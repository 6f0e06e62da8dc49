using System.Collections.Generic;
using UnityEngine;

namespace PO.AI.Event
{
    /// <summary>
    /// 가지고 있는 액션을 실행할 수 있는지 판단하는 능력을 가진 클래스
    /// 하나의 행동에 많은 조건을 체크한다면 이 클래스를 A,B 로 서로다른 인스턴스로 두어서 또다른
    /// Condition클래스를 상속받아 만들어 두 관계는 AND연산자로 묶어서 사용해야 한다
    /// </summary>
    public abstract class Condition
    {
        /// <summary>
        /// Update conditions are polled through check. Event conditions register a message observer
        /// in prepare and run their actions from it, so their check returns false.
        /// </summary>
        public enum ProcessType
        {
            None = 0,
            Update,
            Event,
        }
        
        private List<ParameterType> _param_types = new List<ParameterType>();
        private List<Action> _action_list = new List<Action>();
        
        protected Object _ai_object = null;

        public Condition(ProcessType process_type, Object ai_object)
        {
            ThisProcessType = process_type;
            _ai_object = ai_object;
            
            // Runs the subclass override from the base constructor, so the override must only add
            // parameter types and must not rely on state set in the subclass constructor body.
            _setupParameterTypes();
        }

        public ProcessType ThisProcessType { get; private set; }

        // 필요한 인자값의 개수
        public int NeedParamCount => _param_types.Count;

        public void clear()
        {
            for (var i = 0; i < _action_list.Count; i++)
            {
                _action_list[i].clear();
            }
            // Drops the owner reference, so the condition cannot be checked afterwards. The
            // actions stay in the list.
            _ai_object = null;
        }

        public void addAction(Action action)
        {
            _action_list.Add(action);
        }

        public void executeActions()
        {
            // Every action runs in list order, and the result of execute is ignored.
            for (var i = 0; i < _action_list.Count; i++)
            {
                _action_list[i].execute();
            }
        }
        
        /// <summary>
        /// 파라메터 값을 복수개 던지고 싶은 경우 키워드를 찾아서 파싱시도하므로써 한다
        /// </summary>
        public static List<Keyword> _checkKeyword(string parameter)
        {
            List<Keyword> keywords = new List<Keyword>();
            
            // Splits on ';' and ' '. Empty pieces fail the length test. For example, "_A_;x _B_"
            // yields the keywords A and B, and x is skipped.
            string[] keywordText = parameter.Split(new []{';', ' '});
            for (int i = 0; i < keywordText.Length; i++)
            {
                int length = keywordText[i].Length;
                
                // _ Tag _ 확인
                if (length >= 2 && keywordText[i][0] == '_' && keywordText[i][length - 1] == '_')
                {
                    var parsedText = keywordText[i].Remove(length - 1).Remove(0, 1);
                    
                    Keyword keyword = Keyword.None;
                    // Matching ignores case. An unknown name leaves None, which is not added.
                    Utility.tryStringToEnum(parsedText, ref keyword, true);
                    
                    if (keyword != Keyword.None)
                    {
                        keywords.Add(keyword);
                    }
                }
            }

            return keywords;
        }
        
        /// <summary>
        /// 테이블 툴에서 파라메터를 전달하기 위한 인자 값을 체크한다
        /// </summary>
        protected void _addParamType(ParameterType param_type)
        {
            _param_types.Add(param_type);
        }

        protected ParameterType _getParamType(int index)
        {
            // An index past the declared slots yields None, which every addParameter switch
            // ignores.
            if (_param_types.Count > index)
            {
                return _param_types[index];
            }
            
            return ParameterType.None;
        }

        /// <summary>
        /// target is the configured threshold and value is the measured one, so Over means measured
        /// &gt; threshold. Equal compares floats exactly. An unlisted operator gives false.
        /// </summary>
        protected bool _operator(OperatorType type, float target, float value)
        {
            switch (type)
            {
                case OperatorType.Over: return value > target;
                case OperatorType.OverEqual: return value >= target;
                case OperatorType.Less: return value < target;
                case OperatorType.LessEqual: return value <= target;
                case OperatorType.Equal: return value == target;
            }

            return false;
        }
        
        /// <summary>
        /// 콜백이 시작될때 셋업해야 하는 경우 그것을 수행한다
        /// </summary>
        public abstract void prepare();
        
        /// <summary>
        /// 조건 체크를 한후 액션 수행 여부를 결정한다
        /// </summary>
        public abstract bool check(float elapsed_time);

        /// <summary>
        /// 파라메터 전달용 인자를 추가한다
        /// </summary>
        public abstract void addParameter(int index, string parameter);
        
        /// <summary>
        /// 요구되는 파라메터 타입을 여기에 설정한다
        /// </summary>
        protected abstract void _setupParameterTypes();
    }
}
