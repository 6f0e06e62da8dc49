/*
 * Converts a map parameter ID that the loaded map data cannot resolve into a replacement ID taken
 * from a fixed table. IDs that resolve are left unchanged. The two Normalize overloads apply this
 * conversion to the LastZonePParamID of hero records in place. They are meant to run before that
 * field is used to look up map data.
 */
namespace PO
{
    using Shared;

    public static class MapPParamCompat
    {
        /// <summary>
        /// Returns the input unchanged when it is zero or negative, when the map data already knows
        /// it, or when the table has no entry for it. Otherwise it returns the mapped replacement.
        /// </summary>
        public static int ResolveMapPParamID(int mapPParamID)
        {
            // Zero and negative values are returned as they are, without any lookup, so they keep
            // their meaning to callers.
            if (mapPParamID <= 0)
            {
                return mapPParamID;
            }

            // If the parameter singleton is null, the existence check is skipped and the table
            // below decides the result on its own.
            PParam3.PParamData_One paramData = PParam.Instance;
            // An ID that resolves in the current map data wins over the table, even if the table
            // also lists it.
            if (paramData != null && paramData.GetData_Map(mapPParamID) != null)
            {
                return mapPParamID;
            }
            // For example, 3802 with no map entry returns 16937, while 3802 with a map entry
            // returns 3802. Targets run 16936 to 16999 in table order.
            switch (mapPParamID)
            {
                // Two different source IDs, 16935 and 1478, both map to 16936, so this mapping
                // cannot be inverted uniquely.
                case 16935:
                    return 16936;

                case 1478:
                    return 16936;

                case 3802:
                    return 16937;

                case 4661:
                    return 16938;

                case 4682:
                    return 16939;

                case 5685:
                    return 16940;

                case 6349:
                    return 16941;

                case 6541:
                    return 16942;

                case 6767:
                    return 16943;

                case 9303:
                    return 16944;

                case 11643:
                    return 16945;

                case 15465:
                    return 16946;

                case 15466:
                    return 16947;

                case 15467:
                    return 16948;

                case 15468:
                    return 16949;

                case 15469:
                    return 16950;

                case 15470:
                    return 16951;

                case 15471:
                    return 16952;

                case 15473:
                    return 16953;

                case 16929:
                    return 16954;

                case 23102:
                    return 16955;

                case 23825:
                    return 16956;

                case 23826:
                    return 16957;

                case 29981:
                    return 16958;

                case 30035:
                    return 16959;

                case 30036:
                    return 16960;

                case 30037:
                    return 16961;

                case 30038:
                    return 16962;

                case 40873:
                    return 16963;

                case 84463:
                    return 16964;

                case 85016:
                    return 16965;

                case 99045:
                    return 16966;

                case 106473:
                    return 16967;

                case 107401:
                    return 16968;

                case 165162:
                    return 16969;

                case 215050:
                    return 16970;

                case 262830:
                    return 16971;

                case 263126:
                    return 16972;

                case 325600:
                    return 16973;

                case 738312:
                    return 16974;

                case 741493:
                    return 16975;

                case 754628:
                    return 16976;

                case 760142:
                    return 16977;

                case 760796:
                    return 16978;

                case 767275:
                    return 16979;

                case 811134:
                    return 16980;

                case 816925:
                    return 16981;

                case 837698:
                    return 16982;

                case 857409:
                    return 16983;

                case 857410:
                    return 16984;

                case 862315:
                    return 16985;

                case 865952:
                    return 16986;

                case 871685:
                    return 16987;

                case 871686:
                    return 16988;

                case 872540:
                    return 16989;

                case 872963:
                    return 16990;

                case 872964:
                    return 16991;

                case 872965:
                    return 16992;

                case 872966:
                    return 16993;

                case 882409:
                    return 16994;

                case 884213:
                    return 16995;

                case 884214:
                    return 16996;

                case 884215:
                    return 16997;

                case 924739:
                    return 16998;

                case 924740:
                    return 16999;
                // Unknown IDs pass through unchanged, so the result may still fail to resolve in
                // the map data.
                default:
                    return mapPParamID;
            }
        }

        /// <summary>
        /// Overwrites the field on the instance that was passed in and returns that same instance,
        /// so the caller's object is changed as well.
        /// </summary>
        public static HeroSimpleData2 Normalize(HeroSimpleData2 heroData)
        {
            if (heroData == null)
            {
                return null;
            }

            heroData.LastZonePParamID = ResolveMapPParamID(heroData.LastZonePParamID);
            return heroData;
        }

        /// <summary>
        /// Same in-place rewrite as the overload above, applied to the fuller hero record type.
        /// </summary>
        public static HeroData Normalize(HeroData heroData)
        {
            if (heroData == null)
            {
                return null;
            }

            heroData.LastZonePParamID = ResolveMapPParamID(heroData.LastZonePParamID);
            return heroData;
        }
    }
}
