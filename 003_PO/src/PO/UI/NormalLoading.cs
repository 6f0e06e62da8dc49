/*
 * Picks and shows the text, layout and background of the normal loading screen for the map being
 * loaded. Show first collects loading-content rows whose MapID equals the destination. If there
 * are none, it falls back to every row of the destination's content type, and with null data it
 * uses the field rows. It then gathers the group rows belonging to those rows, picks one at
 * random, and hands its two strings and layout type to the label layout setter. It also loads the
 * group's background into _imgBack. Hide releases that texture, so every Show needs a matching
 * Hide.
 */
using UnityEngine;

using static PParam3.PParamData_One;

namespace PO.UI
{
    internal class NormalLoading : LoadingScreenController
    {
        [SerializeField]
        private UITexture _imgBack;

        [SerializeField]
        private WigLoadingLabelLayoutSetter _WigLoadingLabelLayoutSetter;

        public override void Show(LoadingScreenData data)
        {
            base.Show(data);

            NormalLoadingData loadingData = data as NormalLoadingData;

            // 1-1. Field Load

            var loadingContentInfo = default(System.Collections.Generic.List<Data_LoadingContentInfo>);
            if (data == null)
            {
                // With no data there is no destination map, so the generic field content is used.
                loadingContentInfo = _GetLoadingContentGroupInfo(LoadingContentType.LCT_Field);
            }
            else 
            {
                loadingContentInfo = PParam.FindDataList<int, Data_LoadingContentInfo>(PParam.Instance.GetAllData_LoadingContentInfo(), x => { return x.MapID == loadingData.DestinationMapID; });

                // 1-2. Dungeon Load
                if (loadingContentInfo.Count == 0)
                {
                    // 경우1. MapID로 Map에 존재
                    // 경우2. MapID로 DungeonInfo에 존재
                    // 정상적인 상황이라면 둘 중 하나는 무조건 존재함

                    var contentType = PParam3.PParamData_One.LoadingContentType.LCT_None;
                    // Map is checked before DungeonInfo, so an ID found in both tables counts as a
                    // field. An ID found in neither leaves LCT_None, and the rows typed LCT_None
                    // are used.
                    if (PParam.Instance.GetAllData_Map().ContainsKey(loadingData.DestinationMapID))
                        contentType = PParam3.PParamData_One.LoadingContentType.LCT_Field;
                    else if (PParam.Instance.GetAllData_DungeonInfo().ContainsKey(loadingData.DestinationMapID))
                        contentType = PParam3.PParamData_One.LoadingContentType.LCT_Dungeon;
                    else
                        Logger.error("Map, DungeonInfo에 존재하지 않는 ID : {0}", loadingData.DestinationMapID);

                    loadingContentInfo = _GetLoadingContentGroupInfo(contentType);
                }
            }

            // 2. LoadingContentGroup Select

            var loadingContentGroup = _GetLoadingContentGroupInfo(loadingContentInfo);

            // The int overload of Random.Range excludes its upper bound, so a Count of 3 gives
            // index 0, 1 or 2.
            var selectIndex = Random.Range(0, loadingContentGroup.Count);
            var selectGroup = loadingContentGroup[selectIndex];

            // 3. Init

            _WigLoadingLabelLayoutSetter.Init(
                StringTable.GetString((int)PParam._Table_ID.LoadingContentGroupInfo, 0, selectGroup.Index),
                StringTable.GetString((int)PParam._Table_ID.LoadingContentGroupInfo, 1, selectGroup.Index),
                (LoadingLayoutType)selectGroup.LoadingLayoutType);

            // The texture is loaded as unmanaged and is released in Hide.
            Texture2D y = SingletonMB<ResourceManager>.Instance.GetUnmanagedUITexture(selectGroup.BackGroundImage);
            _imgBack.mainTexture = y;
        }

        private System.Collections.Generic.List<Data_LoadingContentInfo> _GetLoadingContentGroupInfo(LoadingContentType loadingContentType)
        {
            return PParam.FindDataList<int, Data_LoadingContentInfo>(PParam.Instance.GetAllData_LoadingContentInfo(), x => { return x.LoadingContentType == (int)loadingContentType; });
        }

        /// <summary>
        /// Collects every group row whose Group matches any given content row. If two content rows
        /// share a Group, that group's rows are added twice, which doubles their chance in the
        /// random pick.
        /// </summary>
        private System.Collections.Generic.List<Data_LoadingContentGroupInfo> _GetLoadingContentGroupInfo(System.Collections.Generic.List<Data_LoadingContentInfo> listLoadingContentInfo)
        {
            System.Collections.Generic.List<Data_LoadingContentGroupInfo> result = new System.Collections.Generic.List<Data_LoadingContentGroupInfo>();

            for (int i = 0; i < listLoadingContentInfo.Count; i++)
            {
                var group = PParam.FindDataList<int, Data_LoadingContentGroupInfo>(PParam.Instance.GetAllData_LoadingContentGroupInfo(), x => { return x.Group == listLoadingContentInfo[i].Group; });
                result.AddRange(group);
            }

            return result;
        }

        public override void Hide()
        {
            base.Hide();

            // Releases the background texture loaded by Show.
            ResourceManager.UnloadUnmanagedTexture(_imgBack.mainTexture);
        }
    }
}
