/*
 * Positioning choices that are passed to SelectItem, which picks its row by page number.
 */
namespace PROJETO.DataProviders
{
    public enum FormPositioningEnum
    {
        CurrentPosition,
        Selected
    }
}
