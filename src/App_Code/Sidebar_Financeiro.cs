namespace PROJETO
{
    // Sidebar_Financeiro.ascx: the links to the finance pages.
    public class Sidebar_Financeiro : System.Web.UI.UserControl
    {
    }
}
