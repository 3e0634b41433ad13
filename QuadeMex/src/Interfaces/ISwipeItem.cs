/*
 * Swipe state of a list item; SwipeGridView reads it to restore shown menus on recycled rows.
 */
namespace QuadeMex.Interfaces
{
    public interface ISwipeItem
    {
        bool IsSwiped { get; set; }
    }
}
