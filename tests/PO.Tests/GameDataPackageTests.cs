using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PParamDTO;
using ProtoBuf;
using Xunit;
using ValueType = PParamDTO.ValueType;

namespace Tests
{
    // The job "write and read a game-data package": PParamDTOSerializer (002_part) over the PParamDTO classes (001).
    public class GameDataPackageTests
    {
        static readonly PParamDTOSerializer Model = new PParamDTOSerializer();

        static T RoundTrip<T>(T value)
        {
            var stream = new MemoryStream();
            Model.Serialize(stream, value);
            // Rewound, or the read would start at the end of what was written.
            stream.Position = 0;
            return (T)Model.Deserialize(stream, null, typeof(T));
        }

        [Fact]
        public void PackageReadsBackFieldByField()
        {
            var data = new PParamData
            {
                header = new HeaderDTO { major_version = 3, minor_version = 7, patch_version = 12 },
                enums = new List<EnumDTO> { new EnumDTO { id = 1, id_string = "_ID_Item", enumerators = new List<EnumeratorDTO> { new EnumeratorDTO { id = 2, id_string = "SWORD", value = 1001 } } } },
                consts = new List<ConstDTO> { new ConstDTO { id = 3, id_string = "MAX_LEVEL", value_type = ValueType.VT_Int, int_value = 80, string_value = "80" } },
                tables = new List<TableDTO> { new TableDTO { id = 4, id_string = "Item", no_rows = 2,
                    fields = new List<FieldDTO> { new FieldDTO { id = 5, id_string = "id", key_value = 1 }, new FieldDTO { id = 6, id_string = "name" } },
                    content = new[] { 1001, 7, 1002, 8 }, custom_attributes = new[] { "client" } } },
                resources = new List<ResourceDTO> { new ResourceDTO { id = 7, id_string = "name_1001", value_type = ValueType.VT_ResString, raw_data = "Sword" } },
            };

            var back = RoundTrip(data);

            Assert.Equal(new[] { 3, 7, 12 }, new[] { back.header.major_version, back.header.minor_version, back.header.patch_version });
            var e = Assert.Single(back.enums);
            Assert.Equal((1, "_ID_Item"), (e.id, e.id_string));
            var en = Assert.Single(e.enumerators);
            Assert.Equal((2, "SWORD", 1001), (en.id, en.id_string, en.value));
            var c = Assert.Single(back.consts);
            Assert.Equal((3, "MAX_LEVEL", ValueType.VT_Int, 80, "80"), (c.id, c.id_string, c.value_type, c.int_value, c.string_value));
            var t = Assert.Single(back.tables);
            Assert.Equal((4, "Item", 2), (t.id, t.id_string, t.no_rows));
            // Field 6 sets no key_value, so it reads back as 0.
            Assert.Equal(new[] { (5, "id", 1), (6, "name", 0) }, t.fields.Select(f => (f.id, f.id_string, f.key_value)));
            Assert.Equal(new[] { 1001, 7, 1002, 8 }, t.content);
            Assert.Equal(new[] { "client" }, t.custom_attributes);
            var r = Assert.Single(back.resources);
            Assert.Equal((7, "name_1001", ValueType.VT_ResString, "Sword"), (r.id, r.id_string, r.value_type, r.raw_data));
        }

        [Fact]
        public void EveryValueTypeReadsBackAsItself()
        {
            // Every ValueType member, for both DTOs that carry one.
            foreach (ValueType type in Enum.GetValues(typeof(ValueType)))
            {
                Assert.Equal(type, RoundTrip(new ConstDTO { id = 1, value_type = type }).value_type);
                Assert.Equal(type, RoundTrip(new ResourceDTO { id = 1, value_type = type }).value_type);
            }
        }

        class DerivedConst : ConstDTO { }

        [Fact]
        public void DerivedInstanceAndUnknownValueTypeAreRefused()
        {
            // Only the exact DTO type is written; a subclass throws.
            Assert.ThrowsAny<Exception>(() => Model.Serialize(new MemoryStream(), new DerivedConst { id = 1 }));
            // Field 3 (value_type), varint 7: no ValueType has the wire number 7.
            var bytes = new MemoryStream(new byte[] { 0x18, 0x07 });
            Assert.Throws<ProtoException>(() => Model.Deserialize(bytes, null, typeof(ConstDTO)));
        }
    }
}
