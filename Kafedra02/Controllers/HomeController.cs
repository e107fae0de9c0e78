/*
 * Renders the Production error page, labelled with the current Activity id or else the request's
 * trace identifier, and never cached.
 */
using System.Diagnostics;
using Kafedra02.Models;
using Microsoft.AspNetCore.Mvc;

namespace Kafedra02.Controllers
{
    public class HomeController : Controller
    {
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }
    }
}
