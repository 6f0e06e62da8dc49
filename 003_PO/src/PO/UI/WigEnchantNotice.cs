/*
 * Displays one notice string in a label: Show toggles the whole game object and SetData replaces
 * the label text.
 */
using UnityEngine;


namespace PO.UI
{
    class WigEnchantNotice : Widget
    {

        /*** Member Variables ***/
        [SerializeField] UILabel _lblNotice;



        /*** Constructors ***/
        public WigEnchantNotice() : base() { }


        /*** Methods***/
        public void Show(bool bShow)
        {
            gameObject.SetActive(bShow);
        }

        public void SetData(string notice)
        {
            _lblNotice.text = notice;
        }
    }

}
