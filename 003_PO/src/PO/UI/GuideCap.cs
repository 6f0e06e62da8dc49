/*
 * Fills a guide section header with a title, prefixed by a newline, and a description, then
 * repositions the inner table and its own UITable.
 */
using UnityEngine;
using UnityEngine;

namespace PO.UI
{
    public class GuideCap : MonoBehaviour
    {
        [SerializeField]
        UILabel _labelTitle;

        [SerializeField]
        UILabel _labelDesc;

        [SerializeField]
        UITable _tableAlignment;

        public void Init(string title, string desc)
        {
            _labelTitle.text = "\n" + title;
            _labelDesc.text = desc;
            _tableAlignment.Reposition();

            GetComponent<UITable>().Reposition();
        }
    }
}
