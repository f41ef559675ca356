public partial class FullPageMaster
{
    protected global::System.Web.UI.WebControls.Literal docType;
    protected global::System.Web.UI.WebControls.Literal compatible;
    protected global::javascript_functions IncJavaScriptFunctions;
    protected global::Telerik.Web.UI.RadSiteMapDataSource RadSiteMapDataSource1;
    protected global::Telerik.Web.UI.RadTreeView SiteTree;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlTable masterHeaderTable;
    protected global::System.Web.UI.HtmlControls.HtmlTable Main_Table;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell dockarea;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell Main_Content;
    protected global::header_info HeaderInfo;
    protected global::System.Web.UI.WebControls.Panel pnl_master;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_main;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell masterstyle6;
    protected global::System.Web.UI.WebControls.LinkButton lb_logout;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_building;
    protected global::System.Web.UI.WebControls.Label lbl_school;
    protected global::System.Web.UI.WebControls.DropDownList ddl_buildings;
    protected global::System.Web.UI.WebControls.Label lbl_status;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_office_user;
    protected global::System.Web.UI.WebControls.Label lbl_teacher;
    protected global::System.Web.UI.WebControls.DropDownList ddl_teachers;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_notification;
    protected global::System.Web.UI.WebControls.LinkButton lb_notification;
    protected global::System.Web.UI.WebControls.Label lbl_quick_links;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder_right;
    protected global::System.Web.UI.WebControls.Label lbl_BuildDate;
    protected global::System.Web.UI.WebControls.LinkButton lnk_Classic;
    protected global::Telerik.Web.UI.RadWindow rw_notification;
    protected global::System.Web.UI.UpdatePanel up_notifications;
    protected global::System.Web.UI.WebControls.Label lbl_discipline;
    protected global::System.Web.UI.WebControls.Repeater rpt_discipline;
}
