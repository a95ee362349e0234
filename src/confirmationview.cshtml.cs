/*
 * Renders an HTML confirmation page that lists the duplicate GR numbers held in session and asks
 * the user whether to go ahead. Execute writes the page top to bottom: head assets, a full-screen
 * loader style, jQuery scripts, then a form with the encoded duplicate list, a status message and
 * YES/NO buttons. Client script ties the buttons to the server: YES posts the form and shows the
 * loader, while NO navigates to the student search page without posting. The session entry must
 * already be filled before the page runs.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Collections.Generic;
    using JALTEDOR_SMS;
    using SMS.Utility;
    using SMS.BO;
    using SMS.Process;
    using Newtonsoft.Json;
    using SMS.Process.Utilities;
    using DevExpress.Web.Mvc;
    using WebGrease.Css.Extensions;
    using SMSEncryptionDecryption;
    using ClosedXML.Excel;
    using System.IO;


    /// <summary>
    /// View page typed on ExportImportInformationBO; all of its output comes from Execute writing
    /// straight to the response.
    /// </summary>
    public class _Page_Views_ExportImportInformation_confirmationview_cshtml : System.Web.Mvc.WebViewPage<SMS.BO.ExportImportInformationBO>
    {
        public _Page_Views_ExportImportInformation_confirmationview_cshtml()
        {
        }
        /// <summary>
        /// Casts the running HttpApplication to global_asax, so reading it throws
        /// InvalidCastException if the application type is anything else.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Builds the response in strict document order, because every Write call appends to the
        /// same output stream and the markup is only well formed if the calls run in this sequence.
        /// </summary>
        public override void Execute()
        {
            // Accumulates the encoded duplicate list as one HTML fragment; it stays empty when the
            // session holds no list, which leaves the h5 below blank.
            String grNO = "";
            // Head content: viewport meta and title, followed by the stylesheet and script tags
            // written next.
            WriteLiteral("\r\n\r\n<meta");

            WriteLiteral(" name=\"viewport\"");

            WriteLiteral(" content=\"width=device-width\"");

            WriteLiteral(" />\r\n<title>Index</title>\r\n<link");

            // Href resolves the app-relative path against the application root, so the link still
            // works when the site is hosted under a virtual directory; the numeric arguments are
            // position values passed through with the attribute text.
            WriteAttribute("href", Tuple.Create(" href=\"", 160), Tuple.Create("\"", 201)
            , Tuple.Create(Tuple.Create("", 167), Tuple.Create<System.Object, System.Int32>(Href("~/themeassets/pdata/CSS/ui.all.css")
            , 167), false)
);

            WriteLiteral(" rel=\"stylesheet\"");

            WriteLiteral(" />\r\n");

            WriteLiteral("\r\n<script");

            WriteAttribute("src", Tuple.Create(" src=\"", 310), Tuple.Create("\"", 354)
            , Tuple.Create(Tuple.Create("", 316), Tuple.Create<System.Object, System.Int32>(Href("~/themeassets/pdata/Scripts/ui.core.js")
            , 316), false)
);

            WriteLiteral("></script>\r\n<script");

            WriteAttribute("src", Tuple.Create(" src=\"", 374), Tuple.Create("\"", 425)
            , Tuple.Create(Tuple.Create("", 380), Tuple.Create<System.Object, System.Int32>(Href("~/themeassets/pdata/Scripts/ui.progressbar.js")
            , 380), false)
);

            // The loader style covers the whole page at z-index 9999 over an opaque background, so
            // the ready handler hides it at once. The YES click shows it again, which blocks the
            // page while the post is in flight. The NO click leaves the page for the search
            // results URL without submitting anything. The waitingDialog object builds a Bootstrap
            // modal with show and hide functions, and it depends on jQuery being loaded first.
            WriteLiteral("></script>\r\n<style>\r\n    .loader {\r\n        position: fixed;\r\n        left: 0px;" +
"\r\n        top: 0px;\r\n        width: 100%;\r\n        height: 100%;\r\n        z-in" +
"dex: 9999;\r\n        position: absolute;\r\n        background-color: white !impo" +
"rtant;\r\n        background: url(\'loader.gif\') 50% 50% no-repeat rgb(249,249,24" +
"9);\r\n    }\r\n</style>\r\n\r\n<script>\r\n    var waitingDialog = waitingDialog || (" +
"function ($) {\r\n        \'use strict\';\r\n\r\n        // Creating modal dialog\'s DO" +
"M\r\n        var $dialog = $(\r\n            \'<div class=\"modal fade\" data-backd" +
"rop=\"static\" data-keyboard=\"false\" tabindex=\"-1\" role=\"dialog\" aria-hidden=\"" +
"true\" style=\"padding-top:15%; overflow-y:visible;\">\' +\r\n            \'<div cl" +
"ass=\"modal-dialog modal-m\">\' +\r\n            \'<div class=\"modal-content\">\' +\r\n " +
"           \'<div class=\"modal-header\"><h3 style=\"margin:0;\"></h3></div>\' +\r\n  " +
"          \'<div class=\"modal-body\">\' +\r\n            \'<div class=\"progress pro" +
"gress-striped active\" style=\"margin-bottom:0;\"><div class=\"progress-bar\" style" +
"=\"width: 100%\"></div></div>\' +\r\n            \'</div>\' +\r\n            \'</div" +
"></div></div>\');\r\n\r\n        return {\r\n\r\n            show: function (message, " +
"options) {\r\n                // Assigning defaults\r\n                if (typeof o" +
"ptions === \'undefined\') {\r\n                    options = {};\r\n                }\r" +
"\n                if (typeof message === \'undefined\') {\r\n                    mess" +
"age = \'Your File Is Being uploaded\';\r\n                }\r\n                var s" +
"ettings = $.extend({\r\n                    dialogSize: \'m\',\r\n                    " +
"progressType: \'\',\r\n                    onHide: null // This callback runs after th" +
"e dialog was hidden\r\n                }, options);\r\n\r\n                // Configuring" +
" dialog\r\n                $dialog.find(\'.modal-dialog\').attr(\'class\', \'modal-dialo" +
"g\').addClass(\'modal-\' + settings.dialogSize);\r\n                $dialog.find(\'.pro" +
"gress-bar\').attr(\'class\', \'progress-bar\');\r\n                if (settings.progres" +
"sType) {\r\n                    $dialog.find(\'.progress-bar\').addClass(\'progress-bar" +
"-\' + settings.progressType);\r\n                }\r\n                $dialog.find(\'h4\').t" +
"ext(message);\r\n                // Adding callbacks\r\n                if (typeof s" +
"ettings.onHide === \'function\') {\r\n                    $dialog.off(\'hidden.bs.modal" +
"\').on(\'hidden.bs.modal\', function (e) {\r\n                        settings.onHide.cal" +
"l($dialog);\r\n                    });\r\n                }\r\n                // Opening" +
" dialog\r\n                $dialog.modal();\r\n            },\r\n            /**\r\n  " +
"           * Closes dialog\r\n             */\r\n            hide: function () {\r\n" +
"                $dialog.modal(\'hide\');\r\n            }\r\n        };\r\n\r\n    })(jQuer" +
"y);\r\n</script>\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        $(\'." +
"loader\').hide();\r\n        $(\"#Btn_nno\").click(function () {\r\n            var s" +
"tr = \"../StudentMaster/GetSearchResult\";\r\n            window.location.href = str" +
";\r\n        });\r\n\r\n        $(\"#Btn_yes\").click(function () {\r\n\r\n            $(\'" +
".loader\').show();\r\n        });\r\n    });\r\n</script>\r\n\r\n\r\n\r\n<div");

            WriteLiteral(" class=\"col-md-12 ui-sortable\"");

            WriteLiteral(">\r\n    <div");

            WriteLiteral(" class=\"panel panel-inverse\"");

            WriteLiteral(">\r\n        <div");

            WriteLiteral(" class=\"panel-heading\"");

            WriteLiteral(">\r\n            <h4");

            WriteLiteral(" class=\"panel-title\"");

            WriteLiteral("><b>Confirmation</b></h4>\r\n        </div>\r\n        <div");

            WriteLiteral(" class=\"panel-body\"");

            WriteLiteral(" style=\"min-height:200px;\"");

            WriteLiteral(">\r\n            <!--main content start-->\r\n            <section");

            WriteLiteral(" id=\"main-content\"");

            WriteLiteral(">\r\n                <section");

            WriteLiteral(" class=\"wrapper\"");

            WriteLiteral(">\r\n                    <!-- page start-->\r\n                    <div");

            WriteLiteral(" class=\"row\"");

            WriteLiteral(">\r\n                        <div");

            WriteLiteral(" class=\"col-lg-12 ui-sortable\"");

            WriteLiteral(">\r\n                            <section");

            WriteLiteral(" class=\"panel\"");

            WriteLiteral(">\r\n\r\n                                <div");

            WriteLiteral(" class=\"panel-body\"");

            WriteLiteral(">\r\n");

            // BeginForm with no arguments posts back to the current URL; the using block writes
            // the closing form tag when it is disposed, so every input below must stay inside it
            // to be submitted.
            using (Html.BeginForm())
            {

                WriteLiteral("                                        <div");

                WriteLiteral(" class=\"row\"");

                WriteLiteral(">\r\n                                            <div");

                WriteLiteral(" class=\"col-lg-12 text-center\"");

                // Prompt text shown above the list of GR numbers that already exist.
                WriteLiteral(">\r\n                                                <h4>\r\n                                " +
"                    Following Gr-No already Exists. Are you sure to want to co" +
"ntinue?\r\n                                                </h4>\r\n                " +
"                            </div>\r\n                                        </d" +
"iv>\r\n");

                WriteLiteral("                                        <div");

                WriteLiteral(" class=\"row\"");

                WriteLiteral(">\r\n                                            <div");

                WriteLiteral(" style=\"height: 200px; width:50%; margin-left:25%; overflow-y: auto; overflow" +
"-x: auto; padding:10px; background-color: #f6cfcf; border-radius:10px;\"");

                WriteLiteral(">\r\n");

                // A missing session entry is skipped, so the page still renders and simply shows
                // an empty list.
                if (Session["duplicate_record"] != null)
                {
                    // A direct cast, so a session value of any other type throws
                    // InvalidCastException while the page is rendering.
                    List<string> students = (List<string>)Session["duplicate_record"];
                    for (int i = 0; i < students.Count; i++)
                    {
                        // Each entry is HTML-encoded before its line break is appended. For
                        // example, the list ["A<1", "B"] becomes "A&lt;1<br/>B<br/>", so the
                        // entries can't inject markup but still appear one per line.
                        grNO = grNO + HttpUtility.HtmlEncode(students[i]) + "<br/>";
                    }
                }

                WriteLiteral("\r\n\r\n                                                <h5>  ");

                // Html.Raw is needed so the br tags render as line breaks; this is only sound
                // because every entry was already encoded above.
                Write(Html.Raw(grNO));

                WriteLiteral(" </h5>\r\n\r\n                                            </div>\r\n                              " +
"              <h5");

                WriteLiteral(" style=\"color:green; align-content:center;\"");

                WriteLiteral("> ");

                // Unlike the list above, this value goes through Write, which HTML-encodes it.
                Write(ViewBag.Message);

                WriteLiteral(" </h5>\r\n                                        </div>\r\n");

                WriteLiteral("                                        <div");

                WriteLiteral(" class=\"row\"");

                WriteLiteral(">\r\n                                            <div>\r\n                   " +
"                             <div");

                WriteLiteral(" class=\"col-lg-6\"");

                WriteLiteral(" align=\"right\"");

                // The YES button is a submit input whose name and value are posted with the form,
                // so the receiving action can tell that this button was pressed.
                WriteLiteral("><input");

                WriteLiteral(" id=\"Btn_yes\"");

                WriteLiteral(" name=\"Btn_yes\"");

                WriteLiteral(" type=\"submit\"");

                WriteLiteral(" formmethod=\"post\"");

                WriteLiteral(" value=\"YES\"");

                WriteLiteral(" class=\"btn btn-success\"");

                WriteLiteral(" /></div>\r\n                                                <div");

                WriteLiteral(" class=\"col-lg-6\"");

                WriteLiteral(" align=\"left\"");

                // The NO button is type button, so it never submits the form; its only behaviour
                // is the click handler bound to its id in the script above.
                WriteLiteral("><input");

                WriteLiteral(" id=\"Btn_nno\"");

                WriteLiteral(" name=\"Btn_no\"");

                WriteLiteral(" type=\"button\"");

                WriteLiteral(" value=\"NO\"");

                WriteLiteral(" class=\"btn btn-danger\"");

                WriteLiteral(" /></div>\r\n\r\n                                            </div>\r\n                   " +
"                     </div>\r\n");

                WriteLiteral("                                        <div");

                WriteLiteral(" class=\"col-md-12\"");

                WriteLiteral(">\r\n                                            <center>\r\n                   " +
"                             <div");

                // Overlay that the document-ready handler hides and the YES click reveals; its
                // message and progress bar are only seen while the post is pending.
                WriteLiteral(" class=\"loader\"");

                WriteLiteral(" align=\"center\"");

                WriteLiteral(">\r\n                                                    <br />\r\n      " +
"                                              <b>Please Wait, Your File Is Be" +
"ing Uploaded</b>                                                   \r\n       " +
"                                             <div");

                WriteLiteral(" class=\"progress progress-striped active\"");

                WriteLiteral(" style=\"margin-bottom:0;\"");

                WriteLiteral(">\r\n                                                        <div");

                WriteLiteral(" class=\"progress-bar\"");

                WriteLiteral(" style=\"width: 100%;\"");

                WriteLiteral("></div>\r\n                                                    </div>" +
"\r\n\r\n                                                </div>\r\n               " +
"             </center>\r\n                                        </div>\r\n");

            }

            // Closes the section, panel and column wrappers opened before the form, so the form's
            // closing tag ends up inside panel-body.
            WriteLiteral("                                </div>\r\n                            </s" +
"ection>\r\n                        </div>\r\n                    </div>\r\n       " +
"         </section>\r\n            </section>\r\n        </div>\r\n    </div>\r\n</" +
"div>");

        }
    }
}
#pragma warning restore 1591
