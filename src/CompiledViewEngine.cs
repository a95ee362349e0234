/*
 * Lets MVC find Razor views as page classes in this assembly rather than as files on disk.
 * FileExists reports a path as present when its page type exists, and CompiledView renders by
 * creating an instance of that type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;

namespace JALTEDOR_SMS
{
    // Finds the views that are compiled into this assembly, such as
    // ~/Views/ExportImportInformation/ConfirmationView.cshtml, whose page class is
    // ASP._Page_ + the path without "~/", with "/" and "." as "_".
    public class CompiledViewEngine : RazorViewEngine
    {
        private static Type PageType(string virtualPath)
        {
            // Example: "~/Views/Home/Index.cshtml" becomes "ASP._Page_Views_Home_Index_cshtml".
            // The lookup ignores case and returns null instead of throwing when no type matches.
            string name = "ASP._Page_" + virtualPath.TrimStart('~', '/').Replace('/', '_').Replace('.', '_');
            return typeof(CompiledViewEngine).Assembly.GetType(name, false, true);
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return PageType(virtualPath) != null;
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new CompiledView(controllerContext, viewPath, masterPath, FileExtensions);
        }

        private class CompiledView : RazorView
        {
            public CompiledView(ControllerContext controllerContext, string viewPath, string layoutPath, IEnumerable<string> viewStartFileExtensions)
                : base(controllerContext, viewPath, layoutPath, true, viewStartFileExtensions)
            {
            }

            public override void Render(ViewContext viewContext, TextWriter writer)
            {
                // This relies on FileExists having found the type already; a null type here would
                // make CreateInstance throw.
                RenderView(viewContext, writer, Activator.CreateInstance(PageType(ViewPath)));
            }
        }
    }
}
