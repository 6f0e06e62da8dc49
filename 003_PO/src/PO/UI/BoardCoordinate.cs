/*
 * Holds one board cell position, x as column and y as row, which SetBoard reads as an item's
 * top-left cell.
 */
namespace PO.UI
{
    public class BoardCoordinate
    {
        public int x
        {
            get;
            set;
        }

        public int y
        {
            get;
            set;
        }

        public BoardCoordinate()
        {
        }
    }
}
