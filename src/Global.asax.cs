/*
 * Routes URLs by controller and action, defaulting to the upload page. It puts the assembly's view
 * engine first so it is asked before the others.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace JALTEDOR_SMS
{
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "ExportImportInformation", action = "Index", id = UrlParameter.Optional });
            ViewEngines.Engines.Insert(0, new CompiledViewEngine());
        }
    }
}
