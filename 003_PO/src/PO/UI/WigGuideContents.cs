using System.Collections.Generic;
using UnityEngine;
using PO;

namespace PO.UI
{
    public class WigGuideContents : Widget
    {
        [SerializeField]
        UIScrollView _scrollView;

        [SerializeField]
        GameObject _list;

        [SerializeField]
        GameObject _objGuideCap;

        [SerializeField]
        GameObject _objGuideParagraghSample;

        public WigGuideContents() : base(UpdateType.None) { }

        /// <summary>
        /// The GuideList string table holds the section title (column 0) and desc (column 1). Paragraphs are
        /// the GuideParagraph rows whose group equals index.
        /// </summary>
        public void SetContents(int index)
        {
            string title = StringTable.GetString((int)PParam._Table_ID.GuideList, 0, index);
            string desc = StringTable.GetString((int)PParam._Table_ID.GuideList, 1, index);

            List<PParam3.PParamData_One.Data_GuideParagraph> contentsList = PParam.FindDataList<int, PParam3.PParamData_One.Data_GuideParagraph>(PParam.Instance.GetAllData_GuideParagraph(),(PParam3.PParamData_One.Data_GuideParagraph v) => { return (v.GuideParagraphGroup == index); });

            _Create(title, desc, contentsList);
        }

        /// <summary>
        /// Each call destroys the old children first, so switching tabs never stacks content. The
        /// cap always comes first and the paragraphs follow in list order.
        /// </summary>
        void _Create(string title, string desc, List<PParam3.PParamData_One.Data_GuideParagraph> contentsList)
        {
            // Reset
            NGUITools.DestroyChildren(_list.transform);

            GameObject capObj = Instantiate(_objGuideCap, _list.transform) as GameObject;
            capObj.gameObject.SetActive(true);
            capObj.GetComponent<GuideCap>().Init(title, desc);

            for (int i = 0; i < contentsList.Count; i++)
            {
                GameObject paragraph = Instantiate(_objGuideParagraghSample, _list.transform) as GameObject;
                paragraph.transform.localScale = Vector3.one;
                paragraph.SetActive(true);

                // Paragraph text comes from the GuideParagraph string table, keyed by each paragraph row's own
                // Index, with column 0 for the name and column 1 for the desc.
                string paraName = StringTable.GetString((int)PParam._Table_ID.GuideParagraph, 0, contentsList[i].Index);
                string paraImage = contentsList[i].GuideParagraphImage;
                string paraDesc = StringTable.GetString((int)PParam._Table_ID.GuideParagraph, 1, contentsList[i].Index);

                paragraph.GetComponent<GuideParagragh>().Init(paraName, paraImage, paraDesc);
            }
            _list.GetComponent<UITable>().Reposition();
            _scrollView.ResetPosition();        // 테이블 Reposition 후 스크롤 위치 초기화

            // Colliders are updated after layout so drag areas match the new content size.
            NGUITools.UpdateWidgetCollider(_list);
        }

    }
}
