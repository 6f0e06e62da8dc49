/*
 * Holds the inspector-assigned level items of one tower map and hands them out through
 * GetLevelItemList, which returns the list itself rather than a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;


namespace PO
{
    namespace UI
    {
        public class ChallengeTowerMapItem : MonoBehaviour
        {
            // Variable.
            [SerializeField]
            private List<ChallengeTowerLevelItem> _levelItemList;

            public List<ChallengeTowerLevelItem> GetLevelItemList()
            {
                return this._levelItemList;
            }
        }
    }
}
