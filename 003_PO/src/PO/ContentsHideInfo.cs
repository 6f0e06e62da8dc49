/*
 * Keeps a per-content on/off lookup built from the content hide table, and also reads each
 * content's CustomValue1 from that table.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;

namespace PO
{
    public class ContentsHideInfo : Singleton<ContentsHideInfo>
    {
        private Dictionary<ContentName, bool> dic_contents; //contents on/off 상태 테이블

        /// <summary>
        /// contents table 관련 정보 초기 세팅
        /// </summary>
        public void SetDicContentHideInfo()
        {
            // The map is built only once and later calls return early. A ContentName repeated in
            // the table would make Add throw ArgumentException.
            if(dic_contents == null)
            {
                dic_contents = new Dictionary<ContentName, bool>();

                foreach (Data_ContentHide data in PParam.Instance.GetAllData_ContentHide().Values)
                {
                    bool content_onoff = data.ContentOnOff == (int)ContentHideOption.ON ? true : false;
                    dic_contents.Add((ContentName)data.ContentName, content_onoff);

                }
            }
        }

        /// <summary>
        /// contents on/off 상태 조회
        /// </summary>
        /// <param name="content_name">컨텐츠 명</param>
        public bool GetContentHideInfo(ContentName content_name)
        {
            // SetDicContentHideInfo must have run first. A content missing from the table reads as
            // off.
            return dic_contents.ContainsKey(content_name) && dic_contents[content_name];
        }
        
        /// <summary>
        /// contents customvalue1 값 조회
        /// </summary>
        public int GetContentHideInfoCustomValue1(ContentName content_name)
        {
            int custom_value1 = 0;

            // Reads the table directly on each call instead of the cached map, and returns the
            // first matching row's value or 0 when no row matches.
            foreach(Data_ContentHide data in PParam.Instance.GetAllData_ContentHide().Values)
            {
                if(data.ContentName == (int)content_name)
                {
                    custom_value1 = data.CustomValue1;
                    break;
                }
            }

            return custom_value1;
        }


    }
}
