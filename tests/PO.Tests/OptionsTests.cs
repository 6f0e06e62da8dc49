using System;
using System.IO;
using System.Reflection;
using PO;
using PO.UI;
using UnityEngine;
using Xunit;
using static PParam3.PParamData_One;
using Assert = Xunit.Assert;

namespace Tests
{
    // The job "change the settings": the options screen's setter stores each option, a fresh load reads it back.
    public class OptionsTests
    {
        // The graphic-option table (Resources/GameData/GraphicOptionData): a GPU it does not list takes the
        // "Default"/"Default" entry, which may run at most the Mid frame rate; each frame quality's vSync count.
        const string GraphicOptionData = @"{
            ""AutoDetectData"": { ""GPUList"": { ""Default"": [ [""Default"", 1, 1, 1, 1, 1, 1] ] } },
            ""OptionValues"": { ""MaxFrame"": [ [""Low"", 4], [""Mid"", 3], [""High"", 2], [""VeryHigh"", 1], [""Ultra"", 0] ] }
        }";

        [Fact]
        public void OptionsSetOnTheScreenAreReadBackAndTheFrameRateIsClampedToTheTable()
        {
            OfflineJobTests.Boot();
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "gamedata", "graphicoptiondata.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, GraphicOptionData);
            try
            {
                SingletonMB<ResourceManager>._createSingleton();
                Options.setupGraphicOptionData();
            }
            finally
            {
                File.Delete(file);
            }
            SoundManager._createSingleton();
            SoundManager.Instance.initialize();

            // The setter the options screen hands each of its option forms.
            var screen = new GameObject("WigOptions");
            screen.SetActive(false);
            var set = (Action<GameOptionType, int>)Delegate.CreateDelegate(typeof(Action<GameOptionType, int>), screen.AddComponent<WigOptions>(),
                typeof(WigOptions).GetMethod("_setOption", BindingFlags.Instance | BindingFlags.NonPublic));
            foreach (GameOptionType type in new[] { GameOptionType.Option_Sound_BGM, GameOptionType.Option_Sound_Effect, GameOptionType.Option_Graphic_GameFrame })
                PlayerPrefs.DeleteKey(type.ToString());
            set(GameOptionType.Option_Sound_BGM, 40);
            set(GameOptionType.Option_Sound_Effect, 70);
            set(GameOptionType.Option_Graphic_GameFrame, (int)Options.OptionQuality.VeryHigh);

            Options.temporaryLimitFPS(Options.Framerate.Frame_Nolimit);
            Options.initForStartup();

            Assert.Equal(0.4f, Options.GetSoundVolume(GameOptionType.Option_Sound_BGM), 3);
            Assert.Equal(0.7f, Options.GetSoundVolume(GameOptionType.Option_Sound_Effect), 3);
            Assert.Equal((int)Options.OptionQuality.Mid, Options.GetOptionValue(GameOptionType.Option_Graphic_GameFrame));
            Assert.Equal(3, QualitySettings.vSyncCount);
        }
    }
}
