/*
 * Picks which scroll bar ScrollDataGrid acts on, and its number is the array index.
 */
namespace Bridezo.Silverlight.UI.Scroll
{
    public enum ScrollMode
    {
        Vertical,
        Horizontal
    }
}
