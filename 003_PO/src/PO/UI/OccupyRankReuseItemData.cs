namespace PO.UI
{
    /// <summary>
    /// Row data of one RVROccupyReuseRankItem cell in the occupation rank list; the cell reads its
    /// row Index to show the rank number.
    /// </summary>
    public class OccupyRankReuseItemData : IReuseCellData
    {
    }
}
