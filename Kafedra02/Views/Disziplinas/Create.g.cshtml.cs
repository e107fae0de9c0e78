/*
 * Renders a Disziplina creation page: a POST form with a validation summary and, for each of
 * eleven field names, a label, text box and validation message, then a submit button and a link
 * back to the list. ExecuteAsync writes the page in order, calling BackToListBody inline for the
 * link text and registering ScriptsSectionBody as the Scripts section. Html and Url are injected
 * by the Razor view engine before ExecuteAsync runs.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_Disziplinas_Create), @"mvc.1.0.view", @"/Views/Disziplinas/Create.cshtml")]

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public partial class Views_Disziplinas_Create : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Kafedra02.Disziplina>
    {
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Create";
            WriteLiteral("\r\n<h1>Create</h1>\r\n\r\n<h4>Disziplina</h4>\r\n<hr />\r\n");
            // Disposing the form at the end of the using block writes its closing form tag, so
            // every field must be written inside this block.
            using (Html.BeginForm("Create", "Disziplinas", FormMethod.Post))
            {
                // Passing true limits the summary to model-level errors, because each field's own
                // errors appear beside it.
                Write(Html.ValidationSummary(true));
                // Each name is given to Label, TextBox and ValidationMessage alike, so all three
                // share one model-state key.
                foreach (var field in new[] { "Nazvanie", "ZachetEdin", "KursRabota", "KontRabota", "FormaOzenki",
                    "ObrzavProgramma", "DDopPole01", "DDopPole02", "DDopPole03", "DDopPole04", "DDopPole05" })
                {
                    WriteLiteral("\r\n<div class=\"form-group\">\r\n");
                    Write(Html.Label(field));
                    Write(Html.TextBox(field));
                    Write(Html.ValidationMessage(field));
                    WriteLiteral("\r\n</div>");
                }
                WriteLiteral("\r\n<input type=\"submit\" value=\"Create\" />\r\n");
            }
            WriteLiteral("\r\n<div>\r\n<a href=\"");
            Write(Url.Action("Index", "Disziplinas"));
            WriteLiteral("\">");
            // Awaited here so the text lands between the anchor tags.
            await BackToListBody();
            WriteLiteral("</a>\r\n</div>\r\n");
            // This only registers the section; its body runs when the layout renders it.
            DefineSection("Scripts", ScriptsSectionBody);
        }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Kafedra02.Disziplina> Html { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }

        #pragma warning disable 1998
        /// <summary>
        /// Only writes literal text and never awaits, hence warning 1998 is suppressed around it.
        /// </summary>
        private async global::System.Threading.Tasks.Task BackToListBody()
        {
            WriteLiteral("Back to List");
        }
        #pragma warning restore 1998

        /// <summary>
        /// Writes the Scripts section body when the layout asks for it.
        /// </summary>
        private async global::System.Threading.Tasks.Task ScriptsSectionBody()
        {
            WriteLiteral("\r\n");
#line 73 "/Views/Disziplinas/Create.cshtml"
    // Renders the shared validation-scripts partial so the form's input checks can also run in the
    // browser.
    await Html.RenderPartialAsync("_ValidationScriptsPartial");

#line default
#line hidden
        }
    }
}
#pragma warning restore 1591
