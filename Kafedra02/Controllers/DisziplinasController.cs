/*
 * Lists the disciplines and creates new ones through an MVC form: GET Create shows the empty form,
 * and POST Create checks the antiforgery token, binds only the listed fields, saves the record and
 * redirects to Index, which the default route serves at the site root.
 */
using System.Threading.Tasks;
using Kafedra02.Data;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Kafedra02.Controllers
{
    public class DisziplinasController : Controller
    {
        private readonly Kafedra02Context _context;

        public DisziplinasController(Kafedra02Context context)
        {
            _context = context;
        }

        public async Task<IActionResult> Index()
        {
            return View(await _context.Disziplina.ToListAsync());
        }

        public IActionResult Create()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create([Bind("Nazvanie,ZachetEdin,KursRabota,KontRabota,FormaOzenki,ObrzavProgramma,DDopPole01,DDopPole02,DDopPole03,DDopPole04,DDopPole05")] Disziplina disziplina)
        {
            // An invalid model is shown again with what the user entered instead of being saved.
            if (ModelState.IsValid)
            {
                _context.Add(disziplina);
                await _context.SaveChangesAsync();
                return RedirectToAction(nameof(Index));
            }
            return View(disziplina);
        }
    }
}
