using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PParamDTO;

namespace PParam3
{
	// Reads the game-data package (PParamDTO.PParamData) into the Data_ rows: table X fills
	// Data_X, each column sets the row's field of the same name, and each row is keyed by its id.
	public partial class PParamData_One
	{
		public int major_version;
		public int minor_version;
		public int patch_version;

		private readonly Dictionary<Type, IDictionary> _tables = new Dictionary<Type, IDictionary>();
		private readonly Dictionary<string, int> _ids = new Dictionary<string, int>();

		public void Init(Stream stream)
		{
			var data = (PParamData)new PParamDTOSerializer().Deserialize(stream, null, typeof(PParamData));

			if (data.header != null)
			{
				major_version = data.header.major_version;
				minor_version = data.header.minor_version;
				patch_version = data.header.patch_version;
			}

			var resources = new Dictionary<int, string>();
			foreach (var resource in data.resources ?? new List<ResourceDTO>())
			{
				resources[resource.id] = resource.raw_data;
			}

			foreach (var enum_dto in data.enums ?? new List<EnumDTO>())
			{
				foreach (var enumerator in enum_dto.enumerators ?? new List<EnumeratorDTO>())
				{
					_ids[enumerator.id_string] = enumerator.value;
				}
			}

			foreach (var table in data.tables ?? new List<TableDTO>())
			{
				_LoadTable(table, resources);
			}
		}

		/// <summary>
		/// The id named by one of the package's enumerators (a row id such as an _ID_ member); 0 when none has that name.
		/// </summary>
		public int GetId(string name)
		{
			int id;
			_ids.TryGetValue(name, out id);
			return id;
		}

		private void _LoadTable(TableDTO table, Dictionary<int, string> resources)
		{
			Type row_type = typeof(PParamData_One).GetNestedType("Data_" + table.id_string);
			if (row_type == null || table.fields == null || table.fields.Count == 0)
				return;

			IDictionary rows = _Table(row_type);
			int field_count = table.fields.Count;
			int key_column = Math.Max(0, table.fields.FindIndex(f => f.key_value != 0));
			var members = new System.Reflection.FieldInfo[field_count];
			for (int c = 0; c < field_count; c++)
			{
				members[c] = row_type.GetField(table.fields[c].id_string ?? string.Empty);
			}

			for (int r = 0; r < table.no_rows; r++)
			{
				object row = Activator.CreateInstance(row_type);
				for (int c = 0; c < field_count; c++)
				{
					if (members[c] != null)
						members[c].SetValue(row, _Value(members[c].FieldType, table.content[r * field_count + c], resources));
				}
				rows[table.content[r * field_count + key_column]] = row;
			}
		}

		// Ints stay as they are (fixed-point values too: callers scale them by 1/10000), enums are
		// cast, and strings are the package's resources named by the cell.
		private static object _Value(Type type, int cell, Dictionary<int, string> resources)
		{
			if (type == typeof(int))
				return cell;
			if (type.IsEnum)
				return Enum.ToObject(type, cell);
			if (type == typeof(string))
			{
				string text;
				return resources.TryGetValue(cell, out text) ? text : string.Empty;
			}
			if (type == typeof(bool))
				return cell != 0;
			if (type == typeof(float))
				return cell / 10000f;
			return Convert.ChangeType(cell, type);
		}

		private IDictionary _Table(Type row_type)
		{
			IDictionary rows;
			if (_tables.TryGetValue(row_type, out rows) == false)
			{
				rows = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(int), row_type));
				_tables.Add(row_type, rows);
			}
			return rows;
		}

		private Dictionary<int, T> _Table<T>()
		{
			return (Dictionary<int, T>)_Table(typeof(T));
		}

		private static T _Row<T>(Dictionary<int, T> rows, int id) where T : class
		{
			T row;
			rows.TryGetValue(id, out row);
			return row;
		}
	}
}
