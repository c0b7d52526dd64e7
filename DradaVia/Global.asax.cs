/*
 * Loads RouteConfig's routes into the global route table when the application starts.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace DradaVia
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
