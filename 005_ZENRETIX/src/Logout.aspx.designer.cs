public partial class logout
{
    protected global::javascript_functions IncJavaScriptFunctions;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
}
