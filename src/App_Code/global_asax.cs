namespace ASP
{
    // The application type that the pages name; the site has no Global.asax.
    public class global_asax : System.Web.HttpApplication
    {
    }
}
