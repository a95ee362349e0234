/*
 * Uploads a workbook of students in two posts. The first reads the rows and checks their Gr-Nos
 * against the saved students. When nothing clashes it saves at once; otherwise it keeps the rows
 * in the session and shows ConfirmationView. A second post with Btn_yes "YES" then saves the kept
 * rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ClosedXML.Excel;
using SMS.BO;
using SMS.Process;

namespace JALTEDOR_SMS.Controllers
{
    public class ExportImportInformationController : Controller
    {
        private readonly StudentMasterProcess process = new StudentMasterProcess();

        public ActionResult Index()
        {
            return View(new ExportImportInformationBO());
        }

        // Saves an uploaded workbook of students. Gr-Nos that are saved already are first listed
        // on ConfirmationView; its YES posts Btn_yes back here to save the upload kept in the session.
        [HttpPost]
        public ActionResult Index(ExportImportInformationBO model, string Btn_yes)
        {
            // This branch runs before validation because it reads the session, not model.File, so
            // the confirming post needs no file.
            if (Btn_yes == "YES")
            {
                List<StudentMasterBO> kept = Session["upload_record"] as List<StudentMasterBO>;
                if (kept != null)
                {
                    process.SaveStudents(kept);
                }
                // Both keys are cleared even when nothing was kept, so a repeated YES saves
                // nothing.
                Session.Remove("upload_record");
                Session.Remove("duplicate_record");
                ViewBag.Message = "File uploaded successfully.";
                return View("ConfirmationView", model);
            }
            if (!ModelState.IsValid)
            {
                return View(model);
            }

            List<StudentMasterBO> rows;
            using (XLWorkbook workbook = new XLWorkbook(model.File.InputStream))
            {
                // Reads the first sheet and skips its header row. Column 1 of each used row gives
                // the Gr-No and column 2 gives the Name.
                rows = workbook.Worksheet(1).RowsUsed().Skip(1)
                    .Select(r => new StudentMasterBO { GrNo = r.Cell(1).GetString(), Name = r.Cell(2).GetString() })
                    .ToList();
            }
            HashSet<string> saved = new HashSet<string>(process.GetStudents().Select(s => s.GrNo));
            // The list keeps upload order and names a saved Gr-No twice if the sheet repeats it.
            List<string> duplicates = rows.Select(r => r.GrNo).Where(saved.Contains).ToList();
            if (duplicates.Count == 0)
            {
                process.SaveStudents(rows);
                return RedirectToAction("GetSearchResult", "StudentMaster");
            }
            Session["upload_record"] = rows;
            Session["duplicate_record"] = duplicates;
            return View("ConfirmationView", model);
        }
    }
}
