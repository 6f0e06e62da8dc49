using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PParam3;
using PParamDTO;
using Xunit;

namespace Tests
{
    // The job "load the game data": a package given to PParam.InitByBytes fills PParamData_One's tables.
    public class GameDataTests
    {
        const int StoryDungeon = 8001, DailyDungeon = 8002, MissingDungeon = 8999, StoryList = 31;

        static byte[] Package(int major)
        {
            var data = new PParamData
            {
                header = new HeaderDTO { major_version = major, minor_version = 4, patch_version = 7 },
                tables = new List<TableDTO>
                {
                    new TableDTO
                    {
                        id_string = "DungeonInfo", no_rows = 2,
                        fields = new List<FieldDTO> { new FieldDTO { id_string = "ID", key_value = 1 }, new FieldDTO { id_string = "Type" }, new FieldDTO { id_string = "NotReadByTheClient" }, new FieldDTO { id_string = "SceneName" } },
                        content = new[]
                        {
                            StoryDungeon, (int)PParamData_One.DungeonInfoType.DUNGEON_INFO_STORY, 9, 501,
                            DailyDungeon, (int)PParamData_One.DungeonInfoType.DUNGEON_INFO_STORY + 1, 9, 502,
                        },
                    },
                    new TableDTO { id_string = "NotReadByTheClient", no_rows = 1, fields = new List<FieldDTO> { new FieldDTO { id_string = "ID" } }, content = new[] { 1 } },
                    new TableDTO
                    {
                        id_string = "StoryDungeonList", no_rows = 1,
                        fields = new List<FieldDTO> { new FieldDTO { id_string = "Index", key_value = 1 }, new FieldDTO { id_string = "Normal" }, new FieldDTO { id_string = "Nightmare" }, new FieldDTO { id_string = "Hell" } },
                        content = new[] { StoryList, StoryDungeon, 0, 0 },
                    },
                },
                resources = new List<ResourceDTO>
                {
                    new ResourceDTO { id = 501, value_type = PParamDTO.ValueType.VT_ResString, raw_data = "Story_01" },
                    new ResourceDTO { id = 502, value_type = PParamDTO.ValueType.VT_ResString, raw_data = "Daily_01" },
                },
            };
            var stream = new MemoryStream();
            new PParamDTOSerializer().Serialize(stream, data);
            return stream.ToArray();
        }

        [Fact]
        public void PackageLoadsIntoTheTablesOnce()
        {
            PParam.Destroy();
            try
            {
                PParam.InitByBytes(Package(2));

                Assert.Equal("2.4.7", PParam.Version);
                var story = PParam.Instance.GetData_DungeonInfo(StoryDungeon);
                Assert.Equal((StoryDungeon, (int)PParamData_One.DungeonInfoType.DUNGEON_INFO_STORY, "Story_01"), (story.ID, story.Type, story.SceneName));
                Assert.Equal("Daily_01", PParam.Instance.GetData_DungeonInfo(DailyDungeon).SceneName);
                Assert.Equal(new[] { StoryDungeon, DailyDungeon }, PParam.Instance.GetAllData_DungeonInfo().Keys);
                Assert.Null(PParam.Instance.GetData_DungeonInfo(MissingDungeon));
                Assert.Equal(StoryList, PParam.GetStoryDungeonListByDungeonInfoID(StoryDungeon).Index);
                Assert.Null(PParam.GetStoryDungeonListByDungeonInfoID(DailyDungeon));
                // The tables' item codes: each sub category code names one kind of item.
                var codes = Enum.GetValues(typeof(PParamData_One.ItemSubCategory)).Cast<int>();
                Assert.Equal(codes.Count(), codes.Distinct().Count());

                var loaded = PParam.Instance;
                PParam.InitByBytes(Package(3));

                Assert.Same(loaded, PParam.Instance);
                Assert.Equal("2.4.7", PParam.Version);
            }
            finally
            {
                PParam.Destroy();
            }
        }
    }
}
