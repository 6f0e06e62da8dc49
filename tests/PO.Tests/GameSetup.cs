using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PO;
using PParam3;
using PParamDTO;

namespace Tests
{
    // What the tests share of the engine's and the game data's part.
    static class GameSetup
    {
        // A game-data table: the first field is the key.
        internal static TableDTO Table(string name, string[] fields, params int[] content)
        {
            var table = new TableDTO { id_string = name, no_rows = content.Length / fields.Length, content = content, fields = new List<FieldDTO>() };
            foreach (string field in fields)
                table.fields.Add(new FieldDTO { id_string = field, key_value = table.fields.Count == 0 ? 1 : 0 });
            return table;
        }

        // Game data (PParam.InitByBytes): the given tables and every shared constant, each 1 (SharedConstants and the
        // account's containers read them all).
        internal static void LoadGameData(params TableDTO[] tables)
        {
            var constants = new List<int>();
            foreach (int id in Enum.GetValues(typeof(PParamData_One._ID_ShareConstant)))
                constants.AddRange(new[] { id, 1 });
            var all = new List<TableDTO>(tables) { Table("ShareConstant", new[] { "ID", "Value" }, constants.ToArray()) };
            var stream = new MemoryStream();
            new PParamDTOSerializer().Serialize(stream, new PParamData { header = new HeaderDTO { major_version = 1 }, tables = all });
            PParam.Destroy();
            PParam.InitByBytes(stream.ToArray());
        }

        // What a prefab or a scene holds: a serialized field the engine sets when it loads it.
        internal static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        // The UI manager's loading circle (the network response cover) comes from the UIRoot prefab (engine data): the
        // test builds its objects.
        internal static void LoadingCircle()
        {
            PO.UI.Manager._createSingleton();
            var holder = new UnityEngine.GameObject("UILoadingCircle");
            holder.SetActive(false);
            var circle = holder.AddComponent<PO.UI.UILoadingCircle>();
            SetField(circle, "_loadingCircle", new UnityEngine.GameObject("Circle"));
            SetField(PO.UI.Manager.Instance, "_loadingCircle", circle);
        }
    }
}
