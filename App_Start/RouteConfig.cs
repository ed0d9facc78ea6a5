using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

[assembly: PreApplicationStartMethod(typeof(CRM.RouteConfig), "Start")]

namespace ASP
{
    // The application class that views reach through ApplicationInstance. There is no Global.asax file:
    // ASP.NET would generate this same class from it.
    public class global_asax : HttpApplication
    {
    }
}

namespace CRM
{
    public static class RouteConfig
    {
        public static void Start()
        {
            AreaRegistration.RegisterAllAreas();
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Login", id = UrlParameter.Optional },
                namespaces: new[] { "CRM.Controllers" });
        }
    }
}
