/*
 * Lists every saved student; an upload with no clashes redirects here.
 */
using System.Web.Mvc;
using SMS.Process;

namespace JALTEDOR_SMS.Controllers
{
    public class StudentMasterController : Controller
    {
        public ActionResult GetSearchResult()
        {
            return View(new StudentMasterProcess().GetStudents());
        }
    }
}
