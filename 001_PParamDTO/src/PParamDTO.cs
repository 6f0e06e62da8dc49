/*
 * Protocol Buffers contracts (protobuf-net) for one parameter data set, with PParamData as the
 * root holding a version header and lists of enums, constants, tables and resources. Tables nest
 * their field descriptions and carry cell values as a flat int array beside a row count, while
 * enums nest their enumerators. SymbolType and ValueType classify symbols and values, and
 * ValueType members are written as their integer values.
 */
namespace PParamDTO
{
    using System.Collections.Generic;
    using ProtoBuf;

    /// <summary>
    /// The numbers in the ProtoMember attributes are wire tags, so renumbering or reusing one makes
    /// previously serialized data load into the wrong member.
    /// </summary>
    [ProtoContract]
    public class HeaderDTO
    {
        [ProtoMember(1)]
        public int major_version;
        [ProtoMember(2)]
        public int minor_version;
        [ProtoMember(3)]
        public int patch_version;
    }

    [ProtoContract]
    public class FieldDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public int key_value;
    }

    [ProtoContract]
    public class TableDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public List<FieldDTO> fields;
        [ProtoMember(4)]
        public int no_rows;
        [ProtoMember(5)]
        public int[] content;
        [ProtoMember(6)]
        public string[] custom_attributes;
    }

    [ProtoContract]
    public class ResourceDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public ValueType value_type;
        [ProtoMember(4)]
        public string raw_data;
    }

    [ProtoContract]
    public class EnumeratorDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public int value;
    }

    [ProtoContract]
    public class EnumDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public List<EnumeratorDTO> enumerators;
    }

    [ProtoContract]
    public class ConstDTO
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string id_string;
        [ProtoMember(3)]
        public ValueType value_type;
        [ProtoMember(4)]
        public int int_value;
        [ProtoMember(5)]
        public string string_value;
    }

    [ProtoContract]
    public class PParamData
    {
        [ProtoMember(1)]
        public HeaderDTO header;
        /// <summary>
        /// None of these lists or arrays has an initializer, so a message that carries no elements
        /// for one leaves it null after deserialization rather than empty.
        /// </summary>
        [ProtoMember(2)]
        public List<EnumDTO> enums;
        [ProtoMember(3)]
        public List<ConstDTO> consts;
        [ProtoMember(4)]
        public List<TableDTO> tables;
        [ProtoMember(5)]
        public List<ResourceDTO> resources;
    }

    public enum SymbolType
    {
        ST_None = 0,
        ST_Table = 1,
        ST_Field = 2,
        ST_Enum = 3,
        ST_Enumerator = 4,
        ST_CellRes = 5,
        ST_Const = 6,
    }

    public enum ValueType
    {
        VT_None = 0,
        VT_Any = 1,
        VT_Id = 2,
        VT_Int = 3,
        VT_FixedPont = 4,
        /// <summary>
        /// VT_ResString, VT_Resource1 and VT_ResourceBegin all have the value 11, so they are
        /// indistinguishable once serialized or compared, and Enum.ToString may return any of the
        /// three names.
        /// </summary>
        VT_ResString = 11,
        VT_Resource1 = 11,
        VT_Resource2 = 12,
        VT_Resource3 = 13,
        VT_Resource4 = 14,
        VT_Resource5 = 15,
        VT_Resource6 = 16,
        VT_Resource7 = 17,
        VT_Resource8 = 18,
        VT_Resource9 = 19,
        VT_Resource10 = 20,
        VT_ResourceBegin = 11,
        VT_Enum = 99,
    }
}
