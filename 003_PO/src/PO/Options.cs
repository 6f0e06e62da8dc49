using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using PO;
using static PParam3.PParamData_One;
using Data_Options = PParam3.PParamData_One.Data_Options;
using UnityEngine.PostProcessing;
using UnityEngine.Rendering;
using PostProcessingBehaviour = UnityEngine.PostProcessing.PostProcessingBehaviour;
using LanguageType = PParam3.PParamData_One.LanguageType;
using Data_LanguageSetup = PParam3.PParamData_One.Data_LanguageSetup;

namespace PO
{
    public static class Options
    {
        /// <summary>The stored value of an on/off game option.</summary>
        public const int ON = 1;
        public const int OFF = 0;

        public enum OptionQuality
        {
            Low,
            Mid,
            High,
            VeryHigh,
            Ultra,
        }

        public enum FXShaderLevel
        {
            None,       // 안봄.
            Simple,
            Full,       // 모든 효과를 다 봄.
            Dist,       // _CAM_DISTANCE_LIMIT에 의거한다.
        }

        public enum UnitShaderLevel
        {
            Simple,
            Full,       // 전체 쉐이더
            Dist,
        }

        public enum ShadowType
        {
            None,       // 없음.
            Blob,       // 블롭 쉐이도.
            Realtime,    // 실시간 그림자.
        }

        public enum Framerate
        {
            Frame_Nolimit = 0,     // 무제한
            Frame_60 = 1,          // 60
            Frame_30 = 2,          // 30
            Frame_20 = 3,          // 20
            Frame_15 = 4,          // 15
        }

        public enum OptionValueType
        {
            None,
            Resolution,
            MaxFrame,
            TerrainSetting,
            CharacterShader,
            TextureSize,
            ShadowSetting,
            FX,
            PostProcess,
            RenderLimit,
            RenderLimitOvercrowd,
            PixelLightCount
        }

        private const string KOREA_LANGUAGE_CODE = "ko";
        private const string ENGLISH_LANGUAGE_CODE = "en";
        private const string TRADITIONALCHINESE_LANGUAGE_CODE = "zh-TW";
        private const string SIMPLECHINESE_LANGUAGE_CODE = "zh-CN";
        private const string JAPANESE_LANGUAGE_CODE = "ja";
        private const string GERMAN_LANGUAGE_CODE = "de";
        private const string THAI_LANGUAGE_CODE = "th";
        private const string PORTUGUESE_LANGUAGE_CODE = "pt";
        private const string RUSSIAN_LANGUAGE_CODE = "ru";
        private const string FRENCH_LANGUAGE_CODE = "fr";
        private const string SPANISH_LANGUAGE_CODE = "es";
        private const string BAHASAINDONESIA_LANGUAGE_CODE = "id";
        private const string VIETNAMESE_LANGUAGE_CODE = "vi";
        private const string ITALIAN_LANGUAGE_CODE = "it";
        private const string TURKISH_LANGUAGE_CODE = "tr";
        private const string ARABIC_LANGUAGE_CODE = "ar";

        public static UnitShaderLevel MyCharacterShaderLevel { get; private set; }
        public static UnitShaderLevel OtherCharacterShaderLevel { get; private set; }
        public static FXShaderLevel MyFxLevel { get; private set; }
        public static FXShaderLevel OtherFxLevel { get; private set; }
        public enum SoundCodeType
        {
            Timeline,
            TalkBox,
            Cutscene
        }

        static AutoDetect _auto_detect = null;
        static Dictionary<OptionValueType, Dictionary<OptionQuality, List<int>>> _values = null;

        static Dictionary<string, LanguageType> _language_type_match = null;
        static Dictionary<LanguageType, string> _type_language_match = null;
        static Dictionary<LanguageType, string> _language_code_match = null;
        static Data_SupportLanguage _currentLanguageData = null;

        static public void initForStartup()
        {
            // Frame rate and resolution are applied before the language maps are built;
            // applyMaxFPS falls back to 15 fps if the graphic table has not loaded yet.
            applyMaxFPS((OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_GameFrame));
            applyResolution((OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_Resolution));

            // Lookup maps are built only once. _language_code_match also covers languages without
            // an ISO entry, and uses "zh-hant"/"zh-hans" for the Chinese variants.
            if (_language_type_match == null)
            {
                _language_type_match = new Dictionary<string, LanguageType>();
                _language_type_match.Add(KOREA_LANGUAGE_CODE, LanguageType.LT_Korean);
                _language_type_match.Add(ENGLISH_LANGUAGE_CODE, LanguageType.LT_English);
                _language_type_match.Add(TRADITIONALCHINESE_LANGUAGE_CODE, LanguageType.LT_TraditionalChinese);
                _language_type_match.Add(SIMPLECHINESE_LANGUAGE_CODE, LanguageType.LT_SimpleChinese);
                _language_type_match.Add(JAPANESE_LANGUAGE_CODE, LanguageType.LT_Japanese);
                _language_type_match.Add(GERMAN_LANGUAGE_CODE, LanguageType.LT_German);
                _language_type_match.Add(THAI_LANGUAGE_CODE, LanguageType.LT_Thai);
                _language_type_match.Add(RUSSIAN_LANGUAGE_CODE, LanguageType.LT_Russian);
                _language_type_match.Add(FRENCH_LANGUAGE_CODE, LanguageType.LT_French);
            }

            if (_type_language_match == null)
            {
                _type_language_match = new Dictionary<LanguageType, string>(Comparer.OptionsLanguageTypeComparer.Instance);
                _type_language_match.Add(LanguageType.LT_Korean, KOREA_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_English, ENGLISH_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_TraditionalChinese, TRADITIONALCHINESE_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_SimpleChinese, SIMPLECHINESE_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_Japanese, JAPANESE_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_German, GERMAN_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_Thai, THAI_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_Russian, RUSSIAN_LANGUAGE_CODE);
                _type_language_match.Add(LanguageType.LT_French, FRENCH_LANGUAGE_CODE);
            }

            if(_language_code_match == null)
            {
                _language_code_match = new Dictionary<LanguageType, string>(Comparer.OptionsLanguageTypeComparer.Instance);
                _language_code_match.Add(LanguageType.LT_Korean, KOREA_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_English, ENGLISH_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_TraditionalChinese, "zh-hant");
                _language_code_match.Add(LanguageType.LT_SimpleChinese, "zh-hans");
                _language_code_match.Add(LanguageType.LT_Japanese, JAPANESE_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Russian, RUSSIAN_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_French, FRENCH_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_German, GERMAN_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Spanish, SPANISH_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Portuguese, PORTUGUESE_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_BahasaIndonesia, BAHASAINDONESIA_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Thai, THAI_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Vietnamese, VIETNAMESE_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Italian, ITALIAN_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Turkish, TURKISH_LANGUAGE_CODE);
                _language_code_match.Add(LanguageType.LT_Arabic, ARABIC_LANGUAGE_CODE);
            }
        }

        static public void initForPlaying()
        {
            // When auto-detect is on, the GPU table levels are applied and the saved manual levels
            // are ignored.
            if (Options.isAutoDetect() == true)
            {
                setAutoDetect(true);
            }
            else
            {
                applyQualityPostProcess((Options.OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_PostProcess));
                applyQualityFX((Options.OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_Effect));
                applyQualityCommon((Options.OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_Common));
                applyQualityShadow((Options.OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_Shadow));
            }
        }

        static public void setupGraphicOptionData()
        {
            // The load runs once; a failed load leaves _auto_detect or _values null, so a later
            // call tries again.
            if (_auto_detect != null && _values != null)
            {
                // 이미 로딩됨.
                return;
            }

            Dictionary<string, object> option_data = ResourceManager.Instance.LoadJson<Dictionary<string, object>>("GameData", "GraphicOptionData");
            if (option_data == null)
            {
                Logger.error("GraphicOptionData Json 파일 로드 실패.");
                return;
            }

            if (option_data.ContainsKey("AutoDetectData") == false)
            {
                Logger.error("GraphicAutoDetectData Json 파일에 AutoDetectData 항목이 없다.");
                return;
            }

            Dictionary<string, object> autoDetect_data = (Dictionary<string, object>)option_data["AutoDetectData"];
            if (autoDetect_data.ContainsKey("GPUList") == false)
            {
                Logger.error("GraphicAutoDetectData Json 파일에 GPUList 항목이 없다. 1");
                return;
            }

            Dictionary<string, object> gpu_list_data = (Dictionary<string, object>)autoDetect_data["GPUList"];
            if (gpu_list_data == null)
            {
                Logger.error("GraphicAutoDetectData Json 파일에 GPUList 항목이 없다. 2");
                return;
            }

            _auto_detect = new AutoDetect();
            // Each key under GPUList is a vendor, and its value is a list of rows. "REM" keys are
            // comment entries and are skipped.
            foreach (var pair in gpu_list_data)
            {
                if (pair.Key == "REM")
                {
                    continue; // 임시 코멘트임.
                }

                object[][] buf = (object[][])pair.Value;
                for (int i = 0; i < buf.Length; ++i)
                {
                    object[] data = buf[i];
                    // Each row needs exactly 7 values: GPU name, common, shadow, FX and
                    // post-process levels, maximum post-process, maximum frame. One bad row throws
                    // away the whole auto-detect table.
                    if (data.Length != 7)
                    {
                        _auto_detect = null;
                        Logger.error("GraphicAutoDetectData Json 파일에 GPU 항목에 데이터는 7개씩 있어야 한다. - {0}", pair.Key);
                        return;
                    }

                    var element = new AutoDetect.Data();
                    element.GPUCodeName = (string)data[0];
                    element.CommonLevel = (int)data[1];
                    element.ShadowLevel = (int)data[2];
                    element.FXLevel = (int)data[3];
                    element.PostProcessLevel = (int)data[4];
                    element.MaximumPostProcess = (OptionQuality)(int)data[5];
                    element.MaximumFrame = (OptionQuality)(int)data[6];

                    _auto_detect.addData(pair.Key, element);
                }
            }

            // This assumes "OptionValues" exists; it is indexed directly with no ContainsKey
            // check.
            Dictionary<string, object> setting_values = (Dictionary<string, object>)option_data["OptionValues"];
            _values = new Dictionary<OptionValueType, Dictionary<OptionQuality, List<int>>>(Comparer.OptionValueTypeComparer.Instance);
            foreach (var pair in setting_values)
            {
                if (pair.Key == "REM")
                {
                    continue;
                }

                object[][] option_value_data = (object[][])pair.Value;
                _parseOptionValue(ref _values, pair.Key, option_value_data);
            }
        }

        /// <summary>
        /// Each row is [quality name, value, value, ...]. A duplicate option type or quality name
        /// makes Add throw, and a bad row stops parsing that option partway through.
        /// </summary>
        static private void _parseOptionValue(ref Dictionary<OptionValueType, Dictionary<OptionQuality, List<int>>> result, string option_value_type, object[][] values)
        {
            OptionValueType ovt = OptionValueType.None;
            if (Utility.tryStringToEnum(option_value_type, ref ovt, false) == false)
            {
                Logger.error("setupGraphicOptionData::OptionValueType 파싱 실패 - {0}", option_value_type);
                return;
            }

            result.Add(ovt, new Dictionary<OptionQuality, List<int>>(Comparer.OptionQualityComparer.Instance));
            for (int i = 0; i < values.Length; ++i)
            {
                object[] arr = values[i];
                if (arr.Length < 2)
                {
                    Logger.error("setupGraphicOptionData::OptionQuality 파싱 실패 - 옵션 데이터 수가 2개 보다 적다 {0}", option_value_type);
                    return;
                }

                OptionQuality oq = OptionQuality.Low;
                if (Utility.tryStringToEnum((string)arr[0], ref oq, false) == false)
                {
                    Logger.error("setupGraphicOptionData::OptionQuality 파싱 실패 - {0}", option_value_type);
                    return;
                }

                result[ovt].Add(oq, new List<int>());
                for (int j = 1; j < arr.Length; ++j)
                {
                    result[ovt][oq].Add((int)arr[j]);
                }
            }
        }

        static public void setAutoDetect(bool flag)
        {
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_AutoDetect.ToString(), flag ? 1 : 0);
            if (flag == true)
            {
                // Needs setupGraphicOptionData to have run first, because _auto_detect is not
                // checked for null.
                AutoDetect.Data data = _auto_detect.getCurrent();
                if (data != null)
                {
                    applyQualityCommon((OptionQuality)data.CommonLevel);
                    applyQualityShadow((OptionQuality)data.ShadowLevel);
                    applyQualityFX((OptionQuality)data.FXLevel);
                    applyQualityPostProcess((OptionQuality)data.PostProcessLevel);
                }
            }
        }

        static public bool isAutoDetect()
        {
            // The stored value is treated as a boolean, and with no preference it defaults to on
            // (1).
            return PlayerPrefs.GetInt(GameOptionType.Option_Graphic_AutoDetect.ToString(), _getDefaultQuality(GameOptionType.Option_Graphic_AutoDetect)) != 0;
        }

        static public OptionQuality getMaximumPostProcess()
        {
            AutoDetect.Data data = _auto_detect.getCurrent();
            if (data != null)
            {
                return data.MaximumPostProcess;
            }

            return OptionQuality.Low;

        }

        static public OptionQuality getMaximumFrame()
        {
            AutoDetect.Data data = _auto_detect.getCurrent();
            if (data != null)
            {
                return data.MaximumFrame;
            }

            return OptionQuality.Low;
        }

        static public bool isSupportedResolution(OptionQuality quality_type)
        {
            List<int> values = _getOptionValues(OptionValueType.Resolution, quality_type);
            if (values == null || values.Count == 0)
            {
                return false;
            }

            // Resolution table values are ratios scaled by 10000, for example 12000 gives 720 *
            // 1.2 = 864. Qualities taller than the actual screen are reported as unsupported.
            if (_getScreenHeight(values[0]) > Config.ACTUAL_SCREEN_HEIGHT)
            {
                return false;
            }

            return true;
        }

        static public void applyResolution(OptionQuality quality_type)
        {
            switch (quality_type)
            {
                // The value passed is a screen height derived from a 720-pixel base, for example
                // 720 * 0.7 = 504 rounded up to 506.
                case OptionQuality.Low: Config.SetResolution(506); break;         // =720 * .7
                case OptionQuality.Mid: Config.SetResolution(576); break;         // =720 * .8
                case OptionQuality.High: Config.SetResolution(720); break;        // =720 * 1
                case OptionQuality.VeryHigh: Config.SetResolution(864); break;    // =720 * 1.2
                case OptionQuality.Ultra: Config.SetResolution(1008); break;      // =720 * 1.4
            }

            // The quality is saved even when it is outside the switch and no resolution was set.
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_Resolution.ToString(), (int)quality_type);
        }

        static int _getScreenHeight(float ratio)
        {
            return (int)(720 * ratio);
        }

        static int _getScreenHeight(int ratio)
        {
            // Converts a ratio scaled by 10000 into a float before multiplying; 14000 becomes 1.4
            // and gives 1008.
            return _getScreenHeight(ratio / 10000.0f);
        }

        static public void applyMaxFPS(OptionQuality quality_type)
        {
            // Before setupGraphicOptionData has loaded the table, the frame limit falls back to
            // Frame_15, but the requested quality is still saved below.
            if (_auto_detect == null)
            {
                _setMaxFrame(Framerate.Frame_15);
            }
            else
            {
                AutoDetect.Data data = _auto_detect.getCurrent();
                // The requested frame quality is clamped to the GPU entry's MaximumFrame, and the
                // clamped value is what gets stored in preferences.
                if (quality_type > data.MaximumFrame)
                {
                    quality_type = data.MaximumFrame;
                }

                // The first MaxFrame value for the quality is a vSyncCount, not frames per second.
                _setMaxFrame(_getOptionValues(OptionValueType.MaxFrame, quality_type)[0]);
            }
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_GameFrame.ToString(), (int)quality_type);
        }

        /// <summary>
        /// Only changes the live vsync setting and leaves the saved preference alone, so
        /// restoreLimitFPS can bring back the stored level.
        /// </summary>
        static public void temporaryLimitFPS(Framerate frame = Framerate.Frame_15)
        {
            _setMaxFrame(frame);
        }

        static public void restoreLimitFPS()
        {
            OptionQuality quality_type = (OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_GameFrame);
            List<int> frames = _getOptionValues(OptionValueType.MaxFrame, quality_type);
            // If the option table is not loaded, the temporary limit stays in effect.
            if(frames != null)
            {
                _setMaxFrame(frames[0]);
            }
        }

        /// <summary>
        /// Framerate members double as vSyncCount values: Frame_60 = 1, Frame_30 = 2, Frame_20 = 3,
        /// Frame_15 = 4, and Frame_Nolimit = 0 disables vsync.
        /// </summary>
        static private void _setMaxFrame(Framerate frame)
        {
            _setMaxFrame((int)frame);
        }

        /// <summary>
        /// The argument is written straight into QualitySettings.vSyncCount, so a table value of 1
        /// means every vblank and 2 means every second one, not a frame count. Zero turns vsync off
        /// and lifts targetFrameRate so the frame rate is uncapped.
        /// </summary>
        static private void _setMaxFrame(int vsync_count)
        {
            QualitySettings.vSyncCount = vsync_count;
            if(vsync_count == 0)
            {
                Application.targetFrameRate = 10000;
            }
        }

        static private int _getMaxFrame()
        {
            if (QualitySettings.vSyncCount == 0)
            {
                return 10000;
            }

            // Assumes a 60 Hz display: vSyncCount 2 gives 60 / 2 = 30.
            return 60 / QualitySettings.vSyncCount;
        }

        static public void applyQualityCommon(OptionQuality quality_type)
        {
            var terrain = _getOptionValues(OptionValueType.TerrainSetting, quality_type);
            // TerrainSetting row layout: [0] detail on/off, [1] detail distance, [2] density in
            // percent (50 gives 0.5), [3] heightmap pixel error, [4] basemap distance. At least
            // five values are required.
            _terrain(terrain[0] != 0, terrain[1], terrain[2] / 100.0f, terrain[3], terrain[4]);

            var character = _getOptionValues(OptionValueType.CharacterShader, quality_type);
            _character((UnitShaderLevel)character[0], (UnitShaderLevel)character[1]);

            _texture(_getOptionValues(OptionValueType.TextureSize, quality_type)[0]);
            _pixelLightCount(_getOptionValues(OptionValueType.PixelLightCount, quality_type)[0]);

            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_Common.ToString(), (int)quality_type);
        }

        static void _terrain(bool detail_flag, float detail_dist, float detail_density, float pixel_error, float texture_dist)
        {
            // If no terrain is loaded, nothing is applied here; the level is still saved by the
            // caller.
            if (World.Instance != null && 
                World.Instance.MapRoot != null &&
                World.Instance.MapRoot.terrain != null)
            {
                var terrain = World.Instance.MapRoot.terrain;
                terrain.drawTreesAndFoliage = detail_flag;
                terrain.detailObjectDistance = detail_dist;
                terrain.detailObjectDensity = detail_density;
                terrain.heightmapPixelError = pixel_error;
                terrain.basemapDistance = texture_dist;
            }
        }

        static void _character(UnitShaderLevel my, UnitShaderLevel other)
        {
            // Skin weights are pinned to two bones at every quality level.
            QualitySettings.skinWeights = SkinWeights.TwoBones;

            MyCharacterShaderLevel = my;
            OtherCharacterShaderLevel = other;
            UnitManager.Instance.ApplyUnitShaderOption();
        }

        static void _texture(int level)
        {
            QualitySettings.masterTextureLimit = level;
        }

        static void _pixelLightCount(int level)
        {
            // On OpenGL ES 2 the pixel light count is forced to 1 regardless of the table value.
            if (SystemInfo.graphicsDeviceType == GraphicsDeviceType.OpenGLES2)
            {
                QualitySettings.pixelLightCount = 1;
            }
            else
            {
                QualitySettings.pixelLightCount = level;
            }
        }

        // 그림자 적용
        static public void applyQualityShadow(OptionQuality quality_type)
        {
            var values = _getOptionValues(OptionValueType.ShadowSetting, quality_type);
            // ShadowSetting row layout: [0] realtime shadow on/off, [1] ShadowResolution enum
            // value, [2] distance, [3] cascades (unused below), [4] blob shadow on/off.
            _shadow(values[0] != 0, values[1], values[2], values[3], values[4] != 0);

            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_Shadow.ToString(), (int)quality_type);
        }

        static void _shadow(bool dynamic_shodow, int texture_size, int dist, int cascade, bool blob_shadow)
        {
            QualitySettings.shadows = dynamic_shodow ? ShadowQuality.HardOnly : ShadowQuality.Disable;
            QualitySettings.shadowResolution = (ShadowResolution)texture_size;
            QualitySettings.shadowDistance = dist;
            // Cascades are always set to 0 here, so the table cascade value has no effect.
            QualitySettings.shadowCascades = 0; // unity5로 넘어오면서 주석처리 됨.
            if (World.Instance != null && Ref.check(World.Instance.getMainHero()))
            {
                World.Instance.getMainHero().get().setBlobShadow(blob_shadow);
            }
        }

        // 이펙트 퀄리티
        static public void applyQualityFX(OptionQuality quality_type)
        {
            var values = _getOptionValues(OptionValueType.FX, quality_type);
            _fx((FXShaderLevel)values[0], (FXShaderLevel)values[1]);

            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_Effect.ToString(), (int)quality_type);
        }

        static void _fx(FXShaderLevel my, FXShaderLevel other)
        {
            MyFxLevel = my;
            OtherFxLevel = other;
        }

        // 후처리 설정
        static public void applyQualityPostProcess(OptionQuality quality_type)
        {
            var values = _getOptionValues(OptionValueType.PostProcess, quality_type);
            // PostProcess row layout, each as 0/1: bloom, lens flare, post process, depth of
            // field, motion blur, color grading, gain, vignette. Eight values are required, and
            // the post-process flag is not used afterwards.
            _postProcess(values[0] != 0, values[1] != 0, values[2] != 0, values[3] != 0, values[4] != 0, values[5] != 0, values[6] != 0, values[7] != 0);

            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_PostProcess.ToString(), (int)quality_type);
        }

        static void _postProcess(bool bloom, bool lensflare, bool post_process, bool dof_flag, bool motion_blur_flag, bool color_grading_flag, bool gain_flag, bool vignette_flag)
        {
            if (CameraAnchor.Instance != null && CameraAnchor.Instance.CurrentCamera != null)
            {
                PostProcessingBehaviour postBehavior = CameraAnchor.Instance.CurrentCamera.gameObject.GetComponent<PostProcessingBehaviour>();
                if (postBehavior != null)
                {
                    // The stack's PostProcessingBehaviour and DepthOfField are always switched
                    // off; PoPostFx handles the effects instead.
                    postBehavior.enabled = false;
                }

                DepthOfField dof = CameraAnchor.Instance.CurrentCamera.gameObject.GetComponent<DepthOfField>();
                if (dof != null)
                {
                    dof.enabled = false;
                }

                FlareLayer flareLayer = CameraAnchor.Instance.CurrentCamera.gameObject.GetComponent<FlareLayer>();
                if (flareLayer != null)
                {
                    flareLayer.enabled = lensflare;
                }
                
                PoPostFx fx = CameraAnchor.Instance.CurrentCamera.gameObject.GetComponent<PoPostFx>();
                if (fx != null)
                {
                    fx.SetGraphicsOption(bloom, motion_blur_flag, dof_flag, color_grading_flag, vignette_flag, gain_flag);

                    // Bloom acts as the master switch for PoPostFx: with it off, the component is
                    // disabled and force-disabled whatever the other flags are.
                    if (bloom)
                    {
                        // When fx is already enabled, only the game-state profile is refreshed and
                        // the cutscene effect is turned on, instead of re-enabling it.
                        if (!fx.enabled)
                        {
                            if (Singleton<GameStateManager>.Instance != null &&
                                Singleton<GameStateManager>.Instance.current() != null)
                            {
                                if (Singleton<GameStateManager>.Instance.current().getType() == GameState.Type.World)
                                {
                                    fx.ChangeIngameState();
                                }
                                else
                                {
                                    fx.ChangeLobbyState();
                                }
                            }

                            fx.SetEnableAndEtc(true);
                        }
                        else
                        {
                            if (Singleton<GameStateManager>.Instance != null &&
                                Singleton<GameStateManager>.Instance.current() != null)
                            {
                                if (Singleton<GameStateManager>.Instance.current().getType() == GameState.Type.World)
                                {
                                    fx.ChangeIngameState();
                                }
                                else
                                {
                                    fx.ChangeLobbyState();
                                }
                            }

                            fx.SetActiveFxForCutScene(true);
                        }

                        fx.m_forceDisable = false;
                    }
                    else
                    {
                        fx.SetEnableAndEtc(false);
                        fx.m_forceDisable = true;
                    }
                }
            }
        }

        static public void SetHeroRendering(OptionQuality quality_type)
        {
            List<int> values = _getOptionValues(OptionValueType.RenderLimit, quality_type);
            if (World.Instance != null)
            {
                World.Instance.UnitRenderManager.SetRenderCount(values[0]);
            }

            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_Rendering.ToString(), (int)quality_type);
        }

        static public int GetHeroRenderingCount()
        {
            OptionQuality quality_type = (OptionQuality)Options.GetOptionValue(GameOptionType.Option_Graphic_Rendering);
            List<int> values = _getOptionValues(OptionValueType.RenderLimit, quality_type);
            return values[0];
        }

        static public int getOvercrowdRenderingCount()
        {
            // The overcrowd limit always comes from the Low row, whatever the current setting.
            List<int> values = _getOptionValues(Options.OptionValueType.RenderLimitOvercrowd, Options.OptionQuality.Low);
            return values[0];
        }

        static public void temporaryLimitRender(object call_obj, bool flag, bool force = false)
        {
            // flag true means "limit": the camera, main light, terrain and sky dome are disabled.
            // false re-enables them.
            bool not_flag = !flag;

            // 컷씬 중이라면 렌더에 따른 Light 설정을 막음.
            if (force == false && 
                World.Instance != null &&
                World.Instance.IsPlayingCutscene() == true)
            {
                return;
            }

            // call_obj is passed through so CameraAnchor can track who enabled or disabled the
            // camera.
            if (CameraAnchor.Instance != null)
            {
                if(not_flag)
                    CameraAnchor.Instance.Enable(call_obj);
                else
                    CameraAnchor.Instance.Disable(call_obj);
            }

            if (World.Instance != null && World.Instance.MapRoot != null)
            {
                if (World.Instance.MapRoot.mainLight != null)
                {
                    World.Instance.MapRoot.mainLight.enabled = not_flag;
                }

                if (World.Instance.MapRoot.terrain != null)
                {
                    World.Instance.MapRoot.terrain.enabled = not_flag;
                }

                if(World.Instance.MapRoot.skyDome != null)
                {
                    World.Instance.MapRoot.skyDome.SetActive(not_flag);
                }
            }
        }

        static public void InitLanguageType()
        {
            int languageType = PlayerPrefs.GetInt("PLAYER_PREFS__LANGUAGE_TYPE", -1);
            if (languageType == -1)
            {
                languageType = (int)GetApplicationLanguageType();
            }

            SetLanguageType((LanguageType)languageType);
        }

        static public void InitLanguageFilter()
        {
            // 8 is the Simple Chinese bit. A stored value equal to this default cannot be told
            // apart from "never set", so the filter is rebuilt from LanguageSetup.
            int defaultLanguageFilter = 8;
            int languageFilter = PlayerPrefs.GetInt("PLAYER_PREFS__LANGUAGE_FILTER_TYPE", defaultLanguageFilter);
            if (languageFilter == defaultLanguageFilter)
            {
                Dictionary<int, Data_LanguageSetup> langSetup = PParam.Instance.GetAllData_LanguageSetup();
                if (langSetup == null)
                {
                    Logger.error("LanguageSetup 데이터가 Null 입니다. 채팅 언어 필터 값을 Default로 설정합니다.");

                    Config.LanguageFilter = defaultLanguageFilter;
                }
                else
                {
                    int myLanguageType = (int)GetApplicationLanguageType();

                    Dictionary<int, Data_LanguageSetup>.Enumerator enumListData = langSetup.GetEnumerator();
                    // If no LanguageSetup row matches the app language, Config.LanguageFilter is
                    // left as it was.
                    while (enumListData.MoveNext())
                    {
                        if (enumListData.Current.Value.SetType == myLanguageType)
                        {
                            int filter = 0;

                            // Each enabled language adds its bit; French uses 64 and German 128,
                            // and Thai uses 2048. For example, Korean plus English gives 3.
                            if (enumListData.Current.Value.Korean == 1)
                            {
                                filter += 1;
                            }
                            if (enumListData.Current.Value.English == 1)
                            {
                                filter += 2;
                            }
                            if (enumListData.Current.Value.TraditionalChinese == 1)
                            {
                                filter += 4;
                            }
                            if (enumListData.Current.Value.SimpleChinese == 1)
                            {
                                filter += 8;
                            }
                            if (enumListData.Current.Value.Japanese == 1)
                            {
                                filter += 16;
                            }
                            if (enumListData.Current.Value.Russian == 1)
                            {
                                filter += 32;
                            }
                            if (enumListData.Current.Value.German == 1)
                            {
                                filter += 128;
                            }
                            if (enumListData.Current.Value.Thai == 1)
                            {
                                filter += 2048;
                            }
                            if (enumListData.Current.Value.French == 1)
                            {
                                filter += 64;
                            }

                            Config.LanguageFilter = filter;
                            break;
                        }
                    }
                }
            }
            else
            {
                Config.LanguageFilter = languageFilter;
            }

            Config.MyLanguageCode = Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode());
            LanguageType simpleChineseType = LanguageType.LT_SimpleChinese;
            // If the device language code is in the supported map, that language's bit (1 << enum
            // value) is always added to the filter.
            if(TranslateLanguageType(GetMyLanguageCode(), out simpleChineseType))
            {
                Config.LanguageFilter = Config.LanguageFilter | (1 << (int)simpleChineseType);
            }
        }

        static public void SetLanguageType(LanguageType language_type)
        {
            Config.LanguageType = (int)language_type;
            PlayerPrefs.SetInt("PLAYER_PREFS__LANGUAGE_TYPE", Config.LanguageType);
        }

        static public void SetLanguageSoundCode(LanguageType language_type)
        {
            _currentLanguageData = PParam.getLanguageData(language_type);
        }

        static public void SetLanguageFilter(int value)
        {
            Config.LanguageFilter = value;
            PlayerPrefs.SetInt("PLAYER_PREFS__LANGUAGE_FILTER_TYPE", Config.LanguageFilter);
        }

        static public string TransLanguageTypeToHiveLanguageCode(int language_type)
        {
            string value;
            if (_language_code_match.TryGetValue((LanguageType)language_type, out value) == true)
            {
                return value;
            }

            return ENGLISH_LANGUAGE_CODE;
        }

        static public string TransCurLanguageTypeToHiveLanguageCode()
        {
            string value;
            if(_language_code_match.TryGetValue(GetLanguageType(), out value) == true)
            {
                return value;
            }

            return ENGLISH_LANGUAGE_CODE;
        }

        static public string TransCurLanguageTypeToISO639Code()
        {
            string value;
            if (_type_language_match.TryGetValue(GetLanguageType(), out value) == true)
            {
                return value;
            }

            return ENGLISH_LANGUAGE_CODE;
        }

        static public LanguageType GetApplicationLanguageType()
        {
            string code = Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode());
            LanguageType lt;
            // Only the nine codes in _language_type_match are recognised; blocked languages are
            // mapped to Simple Chinese and unknown codes to English.
            if (_language_type_match.TryGetValue(code, out lt) == true)
            {
                // * @see PO.ContentsFilter._language_filter_blocked
                if (ContentsFilter.IsBlock_Language(lt) == true)
                {
                    return LanguageType.LT_SimpleChinese;
                }

                return lt;
            }
            else
            {
                return LanguageType.LT_English; // 없는 언어는 영어로 처리.
            }
        }

        static public LanguageType GetLanguageType()
        {
            return (LanguageType)Config.LanguageType;
        }

        static public LanguageType GetSystemLanguageToLanguageType(string systemLanguage)
        {
            if (_language_type_match.ContainsKey(systemLanguage) == false)
            {
                return LanguageType.LT_English;
            }

            return _language_type_match[systemLanguage];
        }

        static public bool TranslateLanguageType(string language_code, out LanguageType language_type)
        {
            // On failure the out value is LT_Other, not the initial LT_SimpleChinese.
            language_type = LanguageType.LT_SimpleChinese;

            bool success = false;
            if (_language_type_match.ContainsKey(language_code) == false)
            {
                language_type = LanguageType.LT_Other;
            }
            else
            {
                language_type = _language_type_match[language_code];
                success = true;
            }

            return success;
        }

        static public int GetLanguageFilter()
        {
            return Config.LanguageFilter;
        }

        static public string GetMyLanguageCode()
        {
            return Config.MyLanguageCode;
        }

        /// <summary>
        /// SetLanguageSoundCode has to run first, because _currentLanguageData is dereferenced
        /// without a null check.
        /// </summary>
        static public string GetSoundCode(SoundCodeType type)
        {
            string code = "";

            switch (type)
            {
                case SoundCodeType.Timeline:
                    code = _currentLanguageData.SoundCodeTimeline;
                    break;
                case SoundCodeType.TalkBox:
                    code = _currentLanguageData.SoundCodeTalkBox;
                    break;
                case SoundCodeType.Cutscene:
                    code = _currentLanguageData.SoundCodeCutscene;
                    break;
            }

            return code;
        }

        static public void SetLocalFont()
        {
            string fontName = string.Empty;
            // Font fallback order: the current language's font, then the default language's font,
            // then a hard-coded font name.
            Data_SupportLanguage supportLanagugeData = PParam.getLanguageData(Config.LanguageType);
            if (supportLanagugeData != null)
            {
                fontName = supportLanagugeData.FontName;
            }
            else
            {
                Data_SupportLanguage defaultSupportLanguageData = PParam.getDefaultLanguageData();
                if (defaultSupportLanguageData != null)
                {
                    fontName = defaultSupportLanguageData.FontName;
                }
                else
                {
                    fontName = "LT_55874";
                }
            }

            UILabel.LocalFont = LoadFont(fontName);
        }

        static public UIFont LoadFont(string font_name)
        {
            string base_path = "UI/Font/";
            return ResourceManager.Instance.LoadFont(base_path + font_name, false);
        }

        //아이템 드랍 이펙트
        static public void applyItemDropEffect(OptionQuality value)
        {
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_ItemDropEffect.ToString(), (int)value);
        }

        static public bool isItemDropEffect()
        {
            return Options.GetOptionValue(GameOptionType.Option_Graphic_ItemDropEffect) != 0;
        }

        //결사 FX 연출
        static public void ApplyAllianceFX(int value)
        {
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_AllianceFX.ToString(), value);
        }

        static public bool IsEnableAllianceFX()
        {
            return Options.GetOptionValue(GameOptionType.Option_Graphic_AllianceFX) != 0;
        }

        static public int GetRemotePushValue(GameOptionType type)
        {
            int value = 0;
            // With no push info available, every push option reads as 0 (off).
            if (HiveNotifications.PlayerPushInfo == null)
            {
                return value;
            }

            switch (type)
            {
                case GameOptionType.Option_Push_Notice:
                    value = (HiveNotifications.PlayerPushInfo.isAgreeNotice == true) ? 1 : 0;
                    break;

                case GameOptionType.Option_Push_Night:
                    value = (HiveNotifications.PlayerPushInfo.isAgreeNight == true) ? 1 : 0;
                    break;
            }

            return value;
        }

        static public float GetSoundVolume(GameOptionType soundType)
        {
            // The volume is stored as an integer percentage and scaled by DIVIDE_VALUE_HUNDRED, so
            // the default 100 becomes full volume.
            return (float)PlayerPrefs.GetInt(soundType.ToString(), _getDefaultQuality(soundType)) * Constants.DIVIDE_VALUE_HUNDRED;
        }

        /// <summary>
        /// Returns null only when the table is unloaded. A missing option type or quality throws
        /// KeyNotFoundException, and callers index [0] without checking.
        /// </summary>
        static List<int> _getOptionValues(OptionValueType option_type, OptionQuality quality_type)
        {
            if (_values == null)
            {
                return null;
            }

            return _values[option_type][quality_type];
        }

        static public int GetOptionValue(GameOptionType type)
        {
            // Helmet, wing and second-class dress visibility are stored per account and hero,
            // under the key "accountIdx_heroId_OptionName".
            if(type == GameOptionType.Option_Game_HelmetView
                || type == GameOptionType.Option_Game_WingView
                || type == GameOptionType.Option_Game_SecondClassDressView)
            {
                return PlayerPrefs.GetInt(string.Format("{0}_{1}_{2}", 
                    Account.Instance.AccountIDX,
                    Account.Instance.CurrentHeroID, type.ToString()), 
                    _getDefaultQuality(type));
            }
            else
            {
                return PlayerPrefs.GetInt(type.ToString(), _getDefaultQuality(type));
            }
        }

        static int _getDefaultQuality(GameOptionType type)
        {
            // Values from the Options data table take priority over the hard-coded defaults below;
            // anything unlisted defaults to 0.
            if (PParam.Instance != null)
            {
                Data_Options data = PParam.Instance.GetAllData_Options().FindData(v => v.OptionType == (int)type);
                if (data != null)
                {
                    return data.Default;
                }
            }

            switch (type)
            {
                case GameOptionType.Option_Game_HelmetView:
                case GameOptionType.Option_Game_WingView:
                case GameOptionType.Option_Game_PowerSaveMode:
                    return 1;
                case GameOptionType.Option_Game_SecondClassDressView:
                    return 0;
                case GameOptionType.Option_Graphic_AutoDetect: return 1;
                case GameOptionType.Option_Graphic_PostProcess: return (int)(OptionQuality.Mid);
                case GameOptionType.Option_Graphic_Effect: return (int)(OptionQuality.Mid);
                case GameOptionType.Option_Graphic_Common: return (int)(OptionQuality.Mid);
                case GameOptionType.Option_Graphic_Shadow: return (int)(OptionQuality.Mid);
                case GameOptionType.Option_Graphic_Rendering: return (int)(OptionQuality.Mid);

                case GameOptionType.Option_Graphic_GameFrame: return (int)(OptionQuality.High);
                case GameOptionType.Option_Graphic_Resolution: return (int)(OptionQuality.High);
                case GameOptionType.Option_Sound_Effect: return 100;
            }

            return 0;
        }

        //전체 이펙트 출력
        static public void apply_Option_Graphic_EnviromentFX(int value)
        {
            PlayerPrefs.SetInt(GameOptionType.Option_Graphic_EnviromentFX.ToString(), value);
        }

        static public bool is_Option_Graphic_EnviromentFX()
        {
            return (Options.GetOptionValue(GameOptionType.Option_Graphic_EnviromentFX) != 0);
        }

        public class AutoDetect
        {
            public class Data
            {
                public string GPUCodeName { get; internal set; }
                public int CommonLevel { get; internal set; }
                public int ShadowLevel { get; internal set; }
                public int FXLevel { get; internal set; }
                public int PostProcessLevel { get; internal set; }
                public OptionQuality MaximumPostProcess { get; internal set; }
                public OptionQuality MaximumFrame { get; internal set; }
            }

            Dictionary<string, List<Data>> DataList { get; set; }

            Data _current = null;

            /// <summary>
            /// Rows are grouped by vendor key in load order; Find returns the first row whose GPU
            /// name matches.
            /// </summary>
            public void addData(string vendor, Data data)
            {
                if (DataList == null)
                {
                    DataList = new Dictionary<string, List<Data>>();
                }

                if (DataList.ContainsKey(vendor) == false)
                {
                    DataList.Add(vendor, new List<Data>());
                }

                DataList[vendor].Add(data);
            }

            public Data getCurrent()
            {
                if (DataList == null)
                {
                    return null;
                }

                // The first successful lookup is cached for the life of this AutoDetect; later
                // table additions do not change the result.
                if (_current != null)
                {
                    return _current;
                }

                string vendor_name = SystemInfo.graphicsDeviceVendor;
                string gpu_name = SystemInfo.graphicsDeviceName;

                // In the editor the vendor and GPU name read from SystemInfo are overwritten here,
                // so lookup uses the "Default"/"DevPC" entry first. Lookup falls back to
                // "Default"/"Default".
#if UNITY_EDITOR
                vendor_name = "Default";
                gpu_name = "DevPC";
#endif

                Data data = null;
                data = _getData(vendor_name, gpu_name);
                if (data != null)
                {
                    _current = data;
                    return data;
                }

                data = _getData("Default", "Default");
                if (data != null)
                {
                    _current = data;
                    return data;
                }

                // When no table entry matches, a fresh Data with all fields zero is cached, so
                // every level and both maximums resolve to Low (0) from then on.
                _current = _getDefault();
                return _getDefault();
            }

            Data _getData(string vendor_name, string gpu_name)
            {
                if (DataList.ContainsKey(vendor_name) == false)
                {
                    return null;
                }

                if (DataList[vendor_name] == null)
                {
                    return null;
                }

                Data d = DataList[vendor_name].Find(x => x.GPUCodeName == gpu_name);
                if (d != null)
                {
                    return d;
                }

                return null;
            }

            Data _getDefault()
            {
                return new AutoDetect.Data();
            }
        }
    }
}
