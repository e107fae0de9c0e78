#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public partial class Views_Disziplinas_Create : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Kafedra02.Disziplina>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Only writes literal text and never awaits, hence warning 1998 is suppressed around it.
        /// </summary>
        private async global::System.Threading.Tasks.Task BackToListBody()
        {
            WriteLiteral("Back to List");
        }
        #pragma warning restore 1998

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
