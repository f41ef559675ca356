namespace Parent
{
    public partial class LantaVo_NoSession
    {
        protected global::System.Web.UI.WebControls.Literal docType;

        protected global::System.Web.UI.WebControls.Literal compatible;

        protected javascript_functions IncJavaScriptFunctions;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel pnl_master;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;

        protected global::System.Web.UI.WebControls.Label lbl_quick_links;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;

        protected global::System.Web.UI.WebControls.Label lbl_BuildDate;
    }
}
