/*
 * Sets the text of a UILabel, or failing that a Unity UI Text on the same object, once in Awake,
 * from either the cut-scene string table or the text table.
 */
using UnityEngine;
using PO;

using static PParam3.PParamData_One;
using PO.UI;

namespace PO.UI {
    public class LabelSetter : MonoBehaviour
    {
        [SerializeField] private bool useCutSceneText = false;          //컷씬 텍스트 테이블을 사용해서 처리하나?
        [SerializeField] private string pparamStrID = string.Empty;      //pparam참조 시 사용한다.
        [SerializeField] private _ID_TextTable strID = _ID_TextTable.T_COMMON_NONE;////컷씬 텍스트 테이블 시 사용한다.

        [SerializeField] private bool is_debug = false;
        // Use this for initialization
        void Awake()
        {
            // With useCutSceneText, pparamStrID is the cut-scene key. Otherwise it is an optional
            // enum name.
            if(useCutSceneText)
            {
                _LabelSetFromCutSceneText();
            }
            else
            {
                _LabelSetFromPparam();
            }
        }
        
        void Start()
        {
        }



        private void _LabelSetFromPparam()
        {

            _ID_TextTable id = strID;

            // A non-empty pparamStrID is parsed as a text-table enum name into id, which otherwise
            // keeps the serialized strID.
            if (false == string.IsNullOrEmpty(pparamStrID))
            {
                Utility.tryStringToEnum<_ID_TextTable>(pparamStrID, ref id, false);
            }


            var retString = StringTable.GetString((int)id);

            _SetText(retString);
        }

        private void _LabelSetFromCutSceneText()
        {
            var retString = StringTable.GetCutSceneString(pparamStrID);

            _SetText(retString);
        }

        private void _SetText(string str)
        {
            bool isDebug = is_debug;

            // UILabel is preferred. With neither component present, the text is dropped.
            UILabel labelCompo = GetComponent<UILabel>();
            if (null == labelCompo)
            {
                UnityEngine.UI.Text uitext = GetComponent<UnityEngine.UI.Text>();
                if (null == uitext)
                    return;

                uitext.text = str;
                return;
            }
            labelCompo.text = str;
        }
    }
}
