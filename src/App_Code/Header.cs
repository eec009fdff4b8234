namespace PROJETO
{
    // Header.ascx: the site's title.
    public class Header : System.Web.UI.UserControl
    {
    }
}
