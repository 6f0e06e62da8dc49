/*
 * Converts hero customization data between three forms: the DNADescription model, JSON preset
 * files, and the packed _HeroShapeData or HeroShapeData lists. Color and resource choices are
 * looked up in PParam tables. The lookups are filtered by a widget's picker group and the
 * account's current hero, and colors are stored as eight-digit RRGGBBAA hex codes. Presets are
 * read by reflection, and stored color indices are turned back into colors through GetColor. The
 * encoders walk FaceDNAType, BodyDNAType and MakeupDNAType in declaration order, writing face
 * values scaled by 100 and body values by 1000 above Constants.DIVIDE_VALUE_INT.
 * HeroShapeDataToDescription reads them back.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using SharedWeb;
using Shared;
using static PParam3.PParamData_One;

namespace PO
{
    public static class CustomizingDNAValueConverter
    {
        /// <summary>
        /// Returns the Order of the first color that exactly matches currColor in all four bytes,
        /// so a color differing only in alpha does not match. Only colors in the widget's color
        /// group for the current hero are checked. When nothing matches, 1 is returned. The
        /// makeupDNAType argument is not read.
        /// </summary>
        static public int ConvertColorToIndex(int widgetID, MakeupDNAType makeupDNAType, UnityEngine.Color32 currColor)
        {
            Data_CustomizingColorPickerInfo colorPickerData = PParam.Instance.GetData_CustomizingColorPickerInfo(widgetID);
            List<Data_CustomizingColorInfo> colorInfoList = PParam.FindDataList<int, Data_CustomizingColorInfo>(PParam.Instance.GetAllData_CustomizingColorInfo(), x => x.GroupID == colorPickerData.ColorGroupID && x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID);

            for (int i = 0; i < colorInfoList.Count; i++)
            {
                // Each code is read as four two-digit hex pairs, so a code of FF8000FF parses to
                // (255, 128, 0, 255); a code shorter than eight characters makes Substring throw.
                string colorCode = colorInfoList[i].Color;
                UnityEngine.Color32 color = new UnityEngine.Color32(
                    Byte.Parse(colorCode.Substring(0, 2), NumberStyles.HexNumber),
                    Byte.Parse(colorCode.Substring(2, 2), NumberStyles.HexNumber),
                    Byte.Parse(colorCode.Substring(4, 2), NumberStyles.HexNumber),
                    Byte.Parse(colorCode.Substring(6, 2), NumberStyles.HexNumber));

                if (color.Equals(currColor))
                {
                    return colorInfoList[i].Order;
                }
            }

            return 1;
        }

        /// <summary>
        /// Returns the color whose Order equals index within the widget's color group for the
        /// current hero, parsed the same way as in ConvertColorToIndex; makeupDNAType is not read
        /// here either.
        /// </summary>
        static public UnityEngine.Color32 GetColor(int widgetID, MakeupDNAType makeupDNAType, int index)
        {
            Data_CustomizingColorPickerInfo colorPickerData = PParam.Instance.GetData_CustomizingColorPickerInfo(widgetID);

            string colorCode = PParam.FindData<int, Data_CustomizingColorInfo>(PParam.Instance.GetAllData_CustomizingColorInfo(), 
                x => 
                x.GroupID == colorPickerData.ColorGroupID &&
                x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID && 
                x.Order == index).Color;

            UnityEngine.Color32 color = new UnityEngine.Color32(
                Byte.Parse(colorCode.Substring(0, 2), NumberStyles.HexNumber),
                Byte.Parse(colorCode.Substring(2, 2), NumberStyles.HexNumber),
                Byte.Parse(colorCode.Substring(4, 2), NumberStyles.HexNumber),
                Byte.Parse(colorCode.Substring(6, 2), NumberStyles.HexNumber));

            return color;
        }

        /// <summary>
        /// Resource path for a preset, where {0} is replaced by the resource row's PrefabName.
        /// </summary>
        private const string PRESET_PATH = "GameData/CustomizingPreset/{0}";

        /// <summary>
        /// Finds the resource row with Order equal to index in the widget's picker resource group
        /// for the current hero, then loads that row's JSON preset. With no such row, a new
        /// description from DNADescription.Create is returned instead. The result is null when the
        /// row exists but its preset file cannot be loaded.
        /// </summary>
        static public DNADescription GetDNADescription(int widgetID, int index)
        {
            Data_CustomizingPickerInfo pickerData = PParam.Instance.GetData_CustomizingPickerInfo(widgetID);
            Data_CustomizingResourceInfo resData = PParam.FindData<int, Data_CustomizingResourceInfo>(PParam.Instance.GetAllData_CustomizingResourceInfo(),
                x =>
                x.GroupID == pickerData.ResourceGroupID &&
                x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID &&
                x.Order == index);

            DNADescription desc = null;

            if (resData != null)
            {
                desc = LoadDNADescription(string.Format(PRESET_PATH, resData.PrefabName));
            }
            else
            {
                desc = DNADescription.Create();
            }
            return desc;
        }

        /// <summary>
        /// Builds a DNADescription from a JSON object whose keys are DNADescription property names.
        /// Each property is set by reflection after Convert.ChangeType with the invariant culture.
        /// Returns null, after logging, if the resource is missing or is not a TextAsset. Every key
        /// must name an existing property, since otherwise pi is null when SetValue is reached.
        /// </summary>
        public static DNADescription LoadDNADescription(string fullPath)
        {
            UnityEngine.TextAsset textAsset = SingletonMB<ResourceManager>.Instance.Load(fullPath) as UnityEngine.TextAsset;
            if (textAsset == null)
            {
                Logger.error("PParam에 등록한 {0} 파일이 없습니다.", fullPath);
                return null;
            }
            string text = textAsset.text;

            DNADescription description = new DNADescription();

            Dictionary<string, object> dict = JsonFx.Json.JsonReader.Deserialize(text) as Dictionary<string, object>;

            var iter = dict.GetEnumerator();

            while (iter.MoveNext())
            {
                System.Reflection.PropertyInfo pi = description.GetType().GetProperty(iter.Current.Key);

                object value = iter.Current.Value;

                // Keys containing Color_Index hold a palette index rather than a color. For
                // example, Hair_Color_Index targets the Hair_Color property, whose widget ID comes
                // from dictPropertyNameToWidgetID. The index is then resolved through GetColor
                // into a CustomColor. GetColor does not read its makeup type argument, so the
                // fixed MD_Pupil_Index has no effect on the chosen color.
                if (iter.Current.Key.Contains("Color_Index"))
                {
                    string propertyName = iter.Current.Key.Replace("_Index", "");
                    pi = description.GetType().GetProperty(propertyName);
                    CustomColor color = new CustomColor();
                    UnityEngine.Color colorValue = GetColor(GetPropertyToWidgetID(propertyName), MakeupDNAType.MD_Pupil_Index, (int)iter.Current.Value);
                    color.r = colorValue.r;
                    color.g = colorValue.g;
                    color.b = colorValue.b;
                    color.a = colorValue.a;
                    value = color;
                }

                pi.SetValue(description,
                    Convert.ChangeType(value, pi.PropertyType, CultureInfo.InvariantCulture),
                    null);
            }
            return description;
        }

        /// <summary>
        /// Packs a Customizing into the byte lists of HeroShapeData, appending to whatever the
        /// lists already hold. Every value becomes a short written as its two BitConverter bytes,
        /// in the platform's byte order.
        /// </summary>
        static public void DescriptionToHeroShapeData(Customizing customizng, HeroShapeData HeroShapeData)
        {
            string[] names = Enum.GetNames(typeof(FaceDNAType));
            // The loop stops one name before the end of the enum, and the None and Max entries are
            // skipped by the switch.
            for (int i = 0; i < names.Length - 1; ++i)
            {
                FaceDNAType type = (FaceDNAType)Enum.Parse(typeof(FaceDNAType), names[i]);

                switch (type)
                {
                    case FaceDNAType.FD_None: continue;
                    case FaceDNAType.FD_Max: continue;
                }
                float value = customizng.GetEachDNA(type);
                // Face values are stored as hundredths above DIVIDE_VALUE_INT: 0.25 becomes
                // DIVIDE_VALUE_INT + 25, and the decoder reverses this with (stored -
                // DIVIDE_VALUE_INT) * 0.01. The cast drops any fraction of a hundredth.
                byte[] byteValue = BitConverter.GetBytes((short)(Constants.DIVIDE_VALUE_INT + (value * 100)));
                for (int j = 0; j < byteValue.Length; ++j)
                {
                    HeroShapeData.Face.Add(byteValue[j]);
                }
            }

            // 몸 정보
            names = Enum.GetNames(typeof(BodyDNAType));
            for (int i = 0; i < names.Length; ++i)
            {
                var type = (BodyDNAType)Enum.Parse(typeof(BodyDNAType), names[i]);
                switch (type)
                {
                    case BodyDNAType.BD_None: continue;
                    case BodyDNAType.BD_Max: continue;
                }
                float value = customizng.GetEachDNA(type);
                // Body values keep thousandths, so 0.5 becomes DIVIDE_VALUE_INT + 500.
                byte[] byteValue = BitConverter.GetBytes((short)(Constants.DIVIDE_VALUE_INT + (value * 1000)));
                for (int j = 0; j < byteValue.Length; ++j)
                {
                    HeroShapeData.Body.Add(byteValue[j]);
                }
            }

            // 화장 정보
            names = Enum.GetNames(typeof(MakeupDNAType));
            for (int i = 0; i < names.Length; ++i)
            {
                var type = (MakeupDNAType)Enum.Parse(typeof(MakeupDNAType), names[i]);
                switch (type)
                {
                    case MakeupDNAType.MD_None: continue;
                    case MakeupDNAType.MD_Max: continue;
                }
                List<short> list = new List<short>();
                // Entries up to MD_Hair_Index in the enum are palette indices and take one short.
                // Later entries are colors and take three shorts: the red, green and blue channels
                // scaled to 0–255, with alpha not stored.
                if (type <= MakeupDNAType.MD_Hair_Index)
                {
                    list.Add((short)customizng.GetMakeupDNAIndex(type));
                }
                else
                {
                    // A channel of 0.5 gives (byte)127.5 = 127, which decodes back to about 0.498.
                    list.Add((byte)(customizng.GetMakeupDNAColor(type).r * 255));
                    list.Add((byte)(customizng.GetMakeupDNAColor(type).g * 255));
                    list.Add((byte)(customizng.GetMakeupDNAColor(type).b * 255));
                }
                for (int j = 0; j < list.Count; ++j)
                {
                    byte[] byteValue = BitConverter.GetBytes(list[j]);
                    HeroShapeData.Makeup.Add(byteValue[0]);
                    HeroShapeData.Makeup.Add(byteValue[1]);
                }
            }
        }

        /// <summary>
        /// Uses the same enum walk and scaling as the other overload, but fills a new
        /// _HeroShapeData. Face and body go in as shorts, and makeup goes in as single bytes, so
        /// each index and each color channel takes one entry rather than two bytes.
        /// </summary>
        static public _HeroShapeData DescriptionToHeroShapeData(DNADescription description)
        {
            _HeroShapeData heroShapeData = new _HeroShapeData();

            string[] names = Enum.GetNames(typeof(FaceDNAType));
            for (int i = 0; i < names.Length - 1; ++i)
            {
                FaceDNAType type = (FaceDNAType)Enum.Parse(typeof(FaceDNAType), names[i]);
                switch (type)
                {
                    case FaceDNAType.FD_None: continue;
                    case FaceDNAType.FD_Max: continue;
                }
                float value = description.GetEachDNA(type);
                short shortValue = (short)(Constants.DIVIDE_VALUE_INT + (value * 100));
                heroShapeData.Face.Add(shortValue);
            }

            // 몸 정보
            names = Enum.GetNames(typeof(BodyDNAType));
            for (int i = 0; i < names.Length; ++i)
            {
                var type = (BodyDNAType)Enum.Parse(typeof(BodyDNAType), names[i]);
                switch (type)
                {
                    case BodyDNAType.BD_None: continue;
                    case BodyDNAType.BD_Max: continue;
                }
                float value = description.GetEachDNA(type);
                short shortValue = (short)(Constants.DIVIDE_VALUE_INT + (value * 1000));
                heroShapeData.Body.Add(shortValue);
            }

            // 화장 정보
            names = Enum.GetNames(typeof(MakeupDNAType));
            for (int i = 0; i < names.Length; ++i)
            {
                var type = (MakeupDNAType)Enum.Parse(typeof(MakeupDNAType), names[i]);
                switch (type)
                {
                    case MakeupDNAType.MD_None: continue;
                    case MakeupDNAType.MD_Max: continue;
                }
                if (type <= MakeupDNAType.MD_Hair_Index)
                {
                    heroShapeData.Makeup.Add((byte)description.GetMakeUpDNAIndex(type));
                }
                else
                {
                    heroShapeData.Makeup.Add((byte)(description.GetMakeUpColor(type).r * 255));
                    heroShapeData.Makeup.Add((byte)(description.GetMakeUpColor(type).g * 255));
                    heroShapeData.Makeup.Add((byte)(description.GetMakeUpColor(type).b * 255));
                }
            }
            return heroShapeData;
        }

        /// <summary>
        /// Rebuilds a DNADescription from _HeroShapeData; a null input yields a randomized
        /// description instead.
        /// </summary>
        static public DNADescription HeroShapeDataToDescription(_HeroShapeData heroShapeData)
        {
            DNADescription description = new DNADescription();

            if (heroShapeData == null)
            {
                description.Random();
                return description;
            }

            // 얼굴 정보
            string[] names = Enum.GetNames(typeof(FaceDNAType));
            // Face entries are read at the enum name's position i, and a stored value below
            // DIVIDE_VALUE_INT is used unchanged rather than unscaled.
            for (int i = 0; i < names.Length - 1; ++i)
            {
                FaceDNAType type = (FaceDNAType)Enum.Parse(typeof(FaceDNAType), names[i]);
                switch (type)
                {
                    case FaceDNAType.FD_None: continue;
                    case FaceDNAType.FD_Max: continue;
                }
                float value = heroShapeData.Face[i];
                if (heroShapeData.Face[i] >= Constants.DIVIDE_VALUE_INT)
                {
                    value = (value - Constants.DIVIDE_VALUE_INT) * 0.01f;
                }
                description.SetEachDNA(type, value);
            }

            // 몸 정보
            names = Enum.GetNames(typeof(BodyDNAType));
            for (int i = 0; i < names.Length; ++i)
            {
                var type = (BodyDNAType)Enum.Parse(typeof(BodyDNAType), names[i]);
                switch (type)
                {
                    case BodyDNAType.BD_None: continue;
                    case BodyDNAType.BD_Max: continue;
                }
                float value = heroShapeData.Body[i];
                // An entry counts as encoded when dividing it by DIVIDE_VALUE_INT truncates to 1;
                // it is then unscaled by 0.001. Any other value goes through ValueReMapping with
                // the ranges 0–200 and 0–2.
                if ((int)(value / Constants.DIVIDE_VALUE_INT) == 1)
                {
                    value = (value - Constants.DIVIDE_VALUE_INT) * 0.001f;
                }
                else
                {
                    value = value.ValueReMapping(0, 200f, 0, 2f);
                }

                description.SetEachDNA(type, value);
            }

            // 화장 정보
            int index = 0;
            // Makeup is read with a running index in a fixed order: eight palette indices, then
            // nine colors of three channels, 35 entries in all. Makeup must hold at least that
            // many, in the same order the encoder writes them.
            description.SetEachDNA(MakeupDNAType.MD_Pupil_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Cheek_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Eyebrows_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_EyeShadows_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Eyelash_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Eyeline_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Lip_Index, heroShapeData.Makeup[index++]);
            description.SetEachDNA(MakeupDNAType.MD_Hair_Index, heroShapeData.Makeup[index++]);
            
            // Channels are divided by 255, and alpha is left at the Color constructor's default of
            // 1.
            description.SetEachDNAColor(MakeupDNAType.MD_Skin_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Pupil_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Cheek_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Eyebrows_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_EyeShadows_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Eyelash_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Eyeline_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Lip_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));
            description.SetEachDNAColor(MakeupDNAType.MD_Hair_Color, new UnityEngine.Color((float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255, (float)heroShapeData.Makeup[index++] / 255));

            return description;
        }

        /// <summary>
        /// Maps a color property name to the widget ID used to find its color picker;
        /// GetPropertyToWidgetID reads it with the indexer, so a name not listed throws
        /// KeyNotFoundException.
        /// </summary>
        static Dictionary<string, int> dictPropertyNameToWidgetID = new Dictionary<string, int>
{
    { "Skin_Color",         151685 },
    { "Pupil_Color",        191312 },
    { "Cheek_Color",        191313 },
    { "Eyebrows_Color",     152841 },
    { "EyeShadows_Color",   152844 },
    { "Eyelash_Color",      152842 },
    { "EyeLine_Color",      152843 },
    { "Lip_Color",          191314 },
    { "Hair_Color",         151682 },
};

        static public int GetPropertyToWidgetID(string propertyName)
        {
            return dictPropertyNameToWidgetID[propertyName];
        }
    }
}
