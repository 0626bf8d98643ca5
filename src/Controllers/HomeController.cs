/*
 * Looks up a stored view model by the route id for display, and sends posted view models straight
 * back to the same view.
 */
using System.Web.Mvc;
using DynamicControlsCreation.Models;
using DynamicControlsCreation.ViewModels;

namespace DynamicControlsCreation.Controllers
{
    public class HomeController : Controller
    {
        [HttpGet]
        public ActionResult Index(string id)
        {
            DefaultControlsViewModel viewModel;
            // An id with no stored entry gives a 404; a URL without an id gets "Default" from the
            // route.
            if (!new ControlsContext().DynamicViewModel.TryGetValue(id, out viewModel))
            {
                return HttpNotFound();
            }
            return View(viewModel);
        }

        [HttpPost]
        public ActionResult Index(DefaultControlsViewModel viewModel)
        {
            return View(viewModel);
        }
    }
}
