/*
 * Carries one rank row for a reusable grid: its position, its selection state, whether it is the
 * player's own row, and its rank data.
 */
using UnityEngine;
using System;
using PO;


namespace PO
{
    namespace UI
    {
        public class ChallengeTowerRankCellData : IReuseCellData
        {
            public int Index { get; set; }
            public bool Selected { get; set; }

            public bool IsMyItem = false;

            public Shared.TOCRankData DungeonRankData { get; set; }
        }
    }
}
