/*
 * The mode a data page is in. OnInit starts a page in Insert or Normal, and PageEdit switches it
 * to Edit.
 */
namespace PROJETO.DataPages
{
    public enum FormStateEnum
    {
        Normal,
        Insert,
        Edit
    }
}
