public partial class JMCmain
{
    protected global::System.Web.UI.WebControls.Literal docType;

    protected global::System.Web.UI.WebControls.Literal compatible;

    protected global::javascript_functions IncJavaScriptFunctions;

    protected global::System.Web.UI.WebControls.PlaceHolder ph_remote_link;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.LinkButton lb_back_button;

    protected global::System.Web.UI.WebControls.SiteMapDataSource SiteMapDataSource1;

    protected global::Telerik.Web.UI.RadSiteMapDataSource RadSiteMapDataSource1;

    protected global::Telerik.Web.UI.RadTreeView SiteTree;

    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu;

    protected global::header_info HeaderInfo;

    protected global::System.Web.UI.WebControls.Panel pnl_master;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;

    protected global::System.Web.UI.WebControls.LinkButton lb_logout;

    protected global::System.Web.UI.WebControls.Label lbl_school;

    protected global::System.Web.UI.WebControls.DropDownList ddl_buildings;

    protected global::System.Web.UI.WebControls.Label lbl_schoolyear;

    protected global::System.Web.UI.WebControls.DropDownList ddl_schoolyear;

    protected global::System.Web.UI.WebControls.Label lbl_status;

    protected global::System.Web.UI.WebControls.Label lbl_quick_links;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;

    protected global::System.Web.UI.WebControls.Label lbl_BuildDate;

    protected global::Telerik.Web.UI.RadWindow rw_Alert;

    protected global::System.Web.UI.UpdatePanel up_Alert;

    protected global::System.Web.UI.WebControls.Label lbl_Alert_Message;

    protected global::System.Web.UI.WebControls.Button btn_close_alert;
}
