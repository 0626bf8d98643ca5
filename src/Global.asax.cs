/*
 * Sets up the application at startup by registering the control binder and the default route.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DynamicControlsCreation.Models;
using DynamicControlsCreation.ViewModels;

namespace DynamicControlsCreation
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Without this, posted controls would be built as the declared ControlViewModel type,
            // not as the subclass named by their Type field.
            ModelBinders.Binders.Add(typeof(ControlViewModel), new ControlViewModelBinder());

            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = "Default" });
        }
    }
}
