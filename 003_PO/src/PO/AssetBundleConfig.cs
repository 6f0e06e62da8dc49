/*
 * Describes which project folders feed the asset bundle build and how each is treated, and answers
 * per-path and per-name questions against that description. BundleFolderInfo turns a relative
 * folder into a full project path under the resource or scene root, and keeps a lowercased copy of
 * the relative part for matching. AssetBundleConfig holds a static ordered list of these entries.
 * IsIntegrationFolder and IsImmediatlyUnload walk that list and act on the first entry that
 * matches, so list order decides overlaps. The exclusion checks compare extensions, scene names
 * and a name list filled at runtime, all ignoring case.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;


namespace PO
{
    public class BundleFolderInfo
    {
        /// <summary>
        /// Both roots end with a slash so plain concatenation forms a valid path, for example
        /// "Shader" becomes "Assets/Resources_ForAssetBundle/Shader".
        /// </summary>
        public const string RESOURCE_FOLDER = "Assets/Resources_ForAssetBundle/";
        public const string SCENE_FOLDER    = "Assets/Scenes/";

        public string path;
        /// <summary>
        /// Relative folder only, lowercased, with no root prefix; it is the only field the lookup
        /// methods compare against.
        /// </summary>
        public string resourceUnderPath;
        public SearchOption searchOption;
        public eBundleOption integration;
        public bool immediatlyUnload;
        public bool streamAsset;    // 스트리밍 에셋으로 저장해야Video에서 들고오는 파일이 시작가능하다.

        /// <summary>
        /// Bundle 폴더 관련 생성자
        /// </summary>
        /// <param name="destPath">경로</param>
        /// <param name="searchOption">하위 디렉토리도 검색하는지</param>
        /// <param name="integration">폴더단위 번들여부</param>
        /// <param name="immediatlyUnload">사용 후 바로 리소스 해제시킨다.</param>
        /// <param name="streamAsset">StreamAsset에 넣어야 파일로 로딩할수 있다(Mp4의 경우)</param>
        public BundleFolderInfo(string destPath, SearchOption searchOption, eBundleOption integration, bool immediatlyUnload, bool isResourceFolder = true, bool streamAsset = false)
        {
            // isResourceFolder picks the root, which is how the two "Maps" entries in the list
            // point at different folders.
            if (isResourceFolder)
            {
                path = string.Format("{0}{1}", RESOURCE_FOLDER, destPath);
            }
            else
            {
                path = string.Format("{0}{1}", SCENE_FOLDER, destPath);
            }

            this.searchOption = searchOption;
            this.integration = integration;
            this.immediatlyUnload = immediatlyUnload;
            // Lowercasing here lets the lookups use Contains on an already lowercased argument,
            // since Contains is case-sensitive.
            this.resourceUnderPath = destPath.ToLower();
            this.streamAsset = streamAsset;
        }

    }

    public class AssetBundleConfig 
    {
        #region 리소스 경로
        /// <summary>
        /// Order matters: lookups return on the first match. Both "Maps" entries share
        /// resourceUnderPath "maps", so a lookup for "Maps" always hits the resource-root entry
        /// (immediatlyUnload true) and never the scene-root one.
        /// </summary>
        public static List<BundleFolderInfo> bundleDestFolders = new List<BundleFolderInfo>()
        { 
            new BundleFolderInfo ("Shader",                                 SearchOption.AllDirectories, eBundleOption.INTEGRATION, false),

            // Character
            new BundleFolderInfo ("Characters/PC/Prefabs",                  SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, false),
            new BundleFolderInfo ("Characters/NPC/Prefabs",                 SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),
            new BundleFolderInfo ("Characters/Monster/Prefabs",             SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, false),
            new BundleFolderInfo ("Characters/SetupData/Timeline",          SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),
            new BundleFolderInfo ("Characters/SetupData/MoveData",          SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, false),

            // FX
            new BundleFolderInfo ("FX/Prefabs",                             SearchOption.AllDirectories, eBundleOption.NORMAL, false),

            // GameData
            new BundleFolderInfo ("GameData",                               SearchOption.AllDirectories, eBundleOption.NORMAL, true),
            
            //Icon
            new BundleFolderInfo ("Icons",                                  SearchOption.AllDirectories, eBundleOption.NORMAL, false),

            //Item
            new BundleFolderInfo ("Items/Prefabs",                          SearchOption.AllDirectories, eBundleOption.NORMAL, false),
            new BundleFolderInfo ("Items/Common",                           SearchOption.TopDirectoryOnly, eBundleOption.INTEGRATION, false),
            new BundleFolderInfo ("Items/Warrior/setFace/Materials/Texture",SearchOption.TopDirectoryOnly, eBundleOption.INTEGRATION, false),
            new BundleFolderInfo ("Items/Assassin/setFace/Materials/Texture",SearchOption.TopDirectoryOnly, eBundleOption.INTEGRATION, false),
            new BundleFolderInfo ("Items/Mage/setFace/Materials/Texture",SearchOption.TopDirectoryOnly, eBundleOption.INTEGRATION, false),
            new BundleFolderInfo ("Items/Gunslinger/setface/Materials/Texture",SearchOption.TopDirectoryOnly, eBundleOption.INTEGRATION, false),

            // level
            new BundleFolderInfo ("MiniMap",                                SearchOption.AllDirectories, eBundleOption.NORMAL, true),
            new BundleFolderInfo ("Maps",                                   SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),
            new BundleFolderInfo ("Maps/Gimmick/Quest/Prefab",              SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),

            // Sound
            new BundleFolderInfo ("Sound/Prefabs",                          SearchOption.AllDirectories, eBundleOption.NORMAL, false),

            // UI
            new BundleFolderInfo ("UI",                                     SearchOption.AllDirectories, eBundleOption.INTEGRATION, false),

            // projectile
            new BundleFolderInfo ("Projectile/Prefabs",                     SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),

            // cutscene
            new BundleFolderInfo ("Cutscene/Prefabs",                       SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, true),

            // etc
            new BundleFolderInfo ("Etc/Prefabs",                            SearchOption.AllDirectories, eBundleOption.NORMAL, true),

            // scenes
            new BundleFolderInfo ("Maps",                                   SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, false, false),

            // Videos
            new BundleFolderInfo ("Movies",                                 SearchOption.TopDirectoryOnly, eBundleOption.NORMAL, false, true, true),
        };
        #endregion

        #region 빌드 예외 변수 
        /// <summary>
        /// Entries carry a leading dot; IsExcludeExtension ignores case, so ".fbx" is excluded too.
        /// </summary>
        private static List<string> excludeExtensions = new List<string>()
        {
            ".meta",
            ".FBX",
            ".exr",
        };

        /// <summary>
        /// Matched by IsExcludeSceneName as whole names ignoring case, so "dm_test1" is excluded
        /// but "DM_Test1_Copy" is not.
        /// </summary>
        private static List<string> excludeSceneNames = new List<string>()
        {
            "DM_Test1",
            "DM_Test2",
            "DM_Test2_01",
            "Test_Light",
            "WM_TestMap",
            "WM_TestMap_02",
            "WM_RVRTEST",
            "DM_QuestGimmickCheck",
            "WM_Monster_test_01",
            "WM_Grass_01_Occuude",
            "DM_Narrbless_01_Type01",
        };
        
        /// <summary>
        /// Starts empty and is static, so names added by AddExcludeAsset stay until
        /// ResetExcludeAsset clears them.
        /// </summary>
        private static List<string> excludeAssetNames = new List<string>();

        public static void ResetExcludeAsset()
        {
            excludeAssetNames.Clear();
        }

        public static void AddExcludeAsset(string assetName)
        {
            // No duplicate check; a repeated name only makes the list longer, since IsExcludeAsset
            // returns true on any match.
            excludeAssetNames.Add (assetName);
        }
        #endregion


        #region property

        /// <summary>
        /// AllDirectories entries match when the lowercased path contains their relative folder
        /// anywhere, so "Assets/Resources_ForAssetBundle/UI/Common" matches "ui" and returns true.
        /// TopDirectoryOnly entries match only when the argument equals the relative folder itself,
        /// such as "Items/Common", not a longer path.
        /// </summary>
        public static bool IsIntegrationFolder(string path)
        {
            string convertedPath = path.ToLower ();

            for (int i = 0; i < bundleDestFolders.Count; i++)
            {
                string underPath = bundleDestFolders[i].resourceUnderPath;

                if (bundleDestFolders [i].searchOption == SearchOption.AllDirectories)
                {
                    if (convertedPath.Contains (underPath))
                    {
                        // The first matching entry decides, so a NORMAL match returns false
                        // without looking at later entries; "GameData/Quest" hits "gamedata" and
                        // returns false.
                        if (bundleDestFolders[i].integration != eBundleOption.INTEGRATION)
                        {
                            return false;
                        }

                        return true;
                    }
                }
                else
                {
                    // Whole-string comparison, unlike the Contains test above, so
                    // "Items/Common/Sub" does not match "items/common".
                    if (underPath.Equals(convertedPath, StringComparison.OrdinalIgnoreCase))
                    {
                        if (bundleDestFolders[i].integration != eBundleOption.INTEGRATION)
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }

            // A path that matches no entry is treated as not bundled by folder.
            return false;
        }

        /// <summary>
        /// Uses the same first-match rules as IsIntegrationFolder but returns the entry's
        /// immediatlyUnload flag: "Characters/NPC/Prefabs" gives true, "Characters/PC/Prefabs"
        /// gives false, and an unmatched path gives false.
        /// </summary>
        public static bool IsImmediatlyUnload(string path)
        {
            string convertedPath = path.ToLower ();

            for (int i = 0; i < bundleDestFolders.Count; i++)
            {
                string underPath = bundleDestFolders[i].resourceUnderPath;

                if (bundleDestFolders [i].searchOption == SearchOption.AllDirectories)
                {
                    if (convertedPath.Contains(underPath))
                    {
                        return bundleDestFolders[i].immediatlyUnload;
                    }
                }
                else
                {
                    if (underPath.Equals(convertedPath, StringComparison.OrdinalIgnoreCase))
                    {
                        return bundleDestFolders[i].immediatlyUnload;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The argument must include the dot: ".fbx" matches ".FBX", while "fbx" matches nothing.
        /// </summary>
        public static bool IsExcludeExtension(string extension)
        {
            for (int i = 0; i < excludeExtensions.Count; i++)
            {
                if (excludeExtensions[i].Equals(extension, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Linear scan with whole-name comparison ignoring case; returns false for a name not in
        /// the list.
        /// </summary>
        public static bool IsExcludeSceneName(string sceneName)
        {
            for (int i = 0; i < excludeSceneNames.Count; i++)
            {
                if (excludeSceneNames[i].Equals(sceneName, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reflects only what AddExcludeAsset has added since the last ResetExcludeAsset; with an
        /// empty list every name returns false.
        /// </summary>
        public static bool IsExcludeAsset(string assetName)
        {
            for (int i = 0; i < excludeAssetNames.Count; i++)
            {
                if (excludeAssetNames[i].Equals(assetName, System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

    }
}
