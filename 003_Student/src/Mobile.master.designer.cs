public partial class Mobile
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor btn_back;

    protected global::System.Web.UI.HtmlControls.HtmlAnchor btn_menu;

    protected global::System.Web.UI.WebControls.Panel pnl_master;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;

    protected global::System.Web.UI.WebControls.Label lbl_Mobile;

    protected global::System.Web.UI.WebControls.LinkButton lnk_Mobile;

    protected global::System.Web.UI.WebControls.Label lbl_BuildDate;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Nav;
}
