/*
 * Turns one row of strings from a boss AI file into a typed event record. The base constructor
 * stores the Type and then calls the subclass's _setup, so parsing runs before the subclass
 * constructor body; those bodies are empty here. Element 0 of the row is the type name, so each
 * _setup reads from index 1. A row shorter than a subclass expects throws
 * IndexOutOfRangeException.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI
{
    namespace Event
    {
        public abstract class Data
        {
            public enum Type
            {
                AttackDelay,
                Skill,
                EncircleType,
                Phase,
                Spawn,
                Leave
            }

            public Type ThisType { get; private set; }

            public Data(Type type, string[] parameters)
            {
                ThisType = type;

                _setup(parameters);
            }

            protected abstract void _setup(string[] parameters);
        }

        public class Data_AttackDelay : Data
        {
            public float Time { get; private set; }

            public Data_AttackDelay(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                // float.TryParse leaves 0 when the text does not parse, and this overload uses the
                // current culture.
                float time = 0.0f;
                float.TryParse(parameters[1], out time);
                Time = time;
            }
        }

        public class Data_Skill : Data
        {
            public PParam3.PParamData_One._ID_Skill ID { get; private set; }
            public float Cooltime { get; private set; }
            public int Probability { get; private set; }
            public int Phase { get; private set; }

            public Data_Skill(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                // The row order is phase, skill ID, cooltime, probability, which differs from the
                // order the properties are declared. Numbers that fail to parse become 0.
                int phase = 0;
                int.TryParse(parameters[1], out phase);
                Phase = phase;

                PParam3.PParamData_One._ID_Skill id = default(PParam3.PParamData_One._ID_Skill);
                Utility.tryStringToEnum(parameters[2], ref id);
                ID = id;

                float time = 0.0f;
                float.TryParse(parameters[3], out time);
                Cooltime = time;

                int probabilty = 0;
                int.TryParse(parameters[4], out probabilty);
                Probability = probabilty;
            }
        }

        public class Data_EncircleType : Data
        {
            public Property.EncircleType EncircleType { get; private set; }

            public Data_EncircleType(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                Property.EncircleType et = Property.EncircleType.None;
                Utility.tryStringToEnum(parameters[1], ref et);
                EncircleType = et;
            }
        }

        public class Data_Phase : Data
        {
            public PhaseEffect.Type PhaseType { get; private set; }
            public string ClassName { get; private set; }
            public List<string> PhaseParameter { get; private set; }

            public Data_Phase(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                PhaseParameter = new List<string>();

                Keyword keyword = Keyword.None;
                // Underscores are stripped only for this Keyword match. The common branch below
                // parses the original element 1, with the same extra true argument.
                Utility.tryStringToEnum(parameters[1].Replace("_", ""), ref keyword, true);
                if (keyword == Keyword.Custom)
                {
                    // For example, the row "Phase", "Custom", "X", "a" gives ClassName
                    // "PhaseEffect_X" and PhaseParameter ["a"]. Elements from index 3 on are kept
                    // as parameters.
                    ClassName = string.Format("PhaseEffect_{0}", parameters[2]);
                    PhaseType = PhaseEffect.Type.Custom;
                    if(parameters.Length > 3)
                    {
                        for (int i = 3; i < parameters.Length; ++i)
                            PhaseParameter.Add(parameters[i]);
                    }
                }
                else
                {
                    // Any other keyword uses the common class and reads the phase type from
                    // element 1. The remaining elements from index 2 on become parameters, so a
                    // three-element row yields one parameter.
                    ClassName = "PhaseEffect_Common";
                    PhaseEffect.Type phase_type = PhaseEffect.Type.None;
                    Utility.tryStringToEnum(parameters[1], ref phase_type, true);
                    PhaseType = phase_type;
                    if (parameters.Length > 2)
                    {
                        for (int i = 2; i < parameters.Length; ++i)
                            PhaseParameter.Add(parameters[i]);
                    }
                }
            }
        }

        public class Data_Spawn : Data
        {
            public string SpawnAreaName { get; private set; }
            public string MonsterTag { get; private set; }

            public Data_Spawn(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                // Both names are stored as raw strings, without any lookup or check.
                SpawnAreaName = parameters[1];
                MonsterTag = parameters[2];
            }
        }

        public class Data_Leave : Data
        {
            public PParam3.PParamData_One._ID_Skill ID { get; private set; }

            public Data_Leave(Type type, string[] parameters) : base(type, parameters) { }

            protected override void _setup(string[] parameters)
            {
                // Parses the skill ID the same way as Data_Skill, but from element 1.
                PParam3.PParamData_One._ID_Skill id = default(PParam3.PParamData_One._ID_Skill);
                Utility.tryStringToEnum(parameters[1], ref id);
                ID = id;
            }
        }
    }
}
