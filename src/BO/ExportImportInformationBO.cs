using System.ComponentModel.DataAnnotations;
using System.Web;

namespace SMS.BO
{
    // The model of the upload form and of ConfirmationView: the workbook of students being uploaded.
    public class ExportImportInformationBO
    {
        [Required]
        public HttpPostedFileBase File { get; set; }
    }
}
