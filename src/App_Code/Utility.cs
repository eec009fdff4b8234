/*
 * Page helpers shared across the site, each usable on its own without the others.
 */
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PROJETO
{
    public static class Utility
    {
        public const string StartPageName = "~/Relatorios/RelatoriosAppFinan.aspx";

        // Enter moves to the next field (TabOnEnter, Scripts/Funcoes.js).
        public static void SetControlTabOnEnter(WebControl Control)
        {
            // This replaces any earlier onkeydown handler. Returning the script's result lets
            // TabOnEnter cancel the key.
            Control.Attributes["onkeydown"] = "return TabOnEnter(this, event);";
        }

        // Sends a user who has not signed in to the sign-in page.
        public static void CheckAuthentication(Page Page, bool EndResponse)
        {
            if (!Page.User.Identity.IsAuthenticated)
            {
                // ReturnUrl carries the requested path with its query string, URL-encoded. With
                // EndResponse true the rest of the page does not run; with false it keeps running
                // after the redirect is set.
                Page.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Page.Request.RawUrl), EndResponse);
            }
        }

        public static void SetThreadCulture()
        {
            // Under pt-BR the comma is the decimal separator, so text such as 150,50 parsed in the
            // current culture means 150.5.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
        }
    }
}
